/*
 * Drives a three-column picker of big categories, small categories and goods for one print plan,
 * keeping the plan-entry list passed to the constructor in step with check boxes on generated
 * MetroButtons. Each entry pairs a chosen id with idtype 0 for a category or 1 for a goods item. A
 * click inside the top-left 28x28 square of a button toggles its check; a click elsewhere on a
 * category button selects it and rebuilds the columns to its right, big to small to goods.
 * Checking or unchecking cascades: a category adds or drops its children, and a goods or
 * small-category change checks or unchecks its parents. A search box finds goods or packages by
 * barcode, name, mnemonic or code and moves the columns to the first hit's category.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;
using MetroFramework;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Holds the current selection in _bigId and _smallId, which decide what the small and goods
    /// columns show and which parent button the cascade helpers touch.
    /// </summary>
    internal class GoodsConfigPrintController
    {
        /// <summary>
        /// Supplies the category and goods reads (ReadBig, ReadSmall, ReadBody) and the conversion
        /// to Goods used by every column rebuild.
        /// </summary>
        private readonly TradeProdBC _tradeProdBc = new TradeProdBC();
        private readonly MetroPanel _pnlBig; //大类pnl
        private readonly MetroPanel _pnlSmall; //小类pnl
        private readonly MetroPanel _pnlGoods; //商品pnl
        private readonly MetroLabel _labBig; //大类标签
        private readonly MetroLabel _labSmall; //小类标签
        private readonly MetroLabel _labGoods; //商品标签
        /// <summary>
        /// Also provides the child lookups GetSamllCategoriesList and GetGoodsesList used when a
        /// category is checked, and the delete call for entries in the global plan-goods list.
        /// </summary>
        private readonly PosConfigBC _posConfigBc; //用于堂备及配置的方法

        /// <summary>
        /// Big categories on display; set to null when ReadBig returns none.
        /// </summary>
        private List<Category> _categoriesList = new List<Category>();
        /// <summary>
        /// Small categories under _bigId; CheckBigFull reads it to decide whether the big category
        /// is fully chosen.
        /// </summary>
        private List<Category> _cateSmallList = new List<Category>();
        /// <summary>
        /// _bigId and _smallId name the highlighted categories. When the big category has no small
        /// ones, _smallId is set equal to _bigId so its goods load directly.
        /// </summary>
        private int _bigId;
        private int _smallId;
        private int _goodsId;
        /// <summary>
        /// Category name passed with the id to ReadBody; it holds whichever category, big or small,
        /// was selected last.
        /// </summary>
        private string _sCatName;

        /// <summary>
        /// Goods shown in the third column, rebuilt on every load; set to null when the selected
        /// small category has none.
        /// </summary>
        private List<Goods> _goodsesList = new List<Goods>();

        //记录选中的按钮
        private List<PosPrintPlanGoodr> _goodrs = new List<PosPrintPlanGoodr>();
        private readonly List<Choose> _deleteChoose;
        /// <summary>
        /// Pending choices collected by AddBigClass, AddSmallClass and AddGoods; ChangeGooods
        /// appends them to _goodrs and empties the list.
        /// </summary>
        private List<Choose> _addChooses;
        /// <summary>
        /// Category button size in pixels (height 132, width 165); the layout code stacks buttons
        /// with 10 pixels between them.
        /// </summary>
        private int _btnPackHigh = 132;
        private int _btnPackWith = 165;
        /// <summary>
        /// Cleared once the replace-plan confirmation has been shown, so that dialog appears at
        /// most once per batch; InitControll and ChangeGooods set it back.
        /// </summary>
        private bool _isAsk = true;
        private readonly MetroButton _btnSearch;
        private readonly belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox _textSearch;

        /// <summary>
        /// Shape of the check-box hit area; myRegion is built from it in the constructor and tested
        /// against click positions, which MouseEventArgs gives relative to the clicked button.
        /// </summary>
        private GraphicsPath gpCheckBoxPos = new GraphicsPath();
        public Region myRegion = new Region();
        /// <summary>
        /// Vertical scroll value applied to the goods panel before it is rebuilt.
        /// </summary>
        private int _y = 0;

        /// <summary>
        /// The plan-goods list is stored by reference, so every add and remove below is seen by the
        /// caller holding the same list. Columns are loaded before _deleteChoose and _addChooses
        /// are created; that start-up path uses sign 2, which never reaches the Add methods that
        /// need them.
        /// </summary>
        public GoodsConfigPrintController(MetroPanel pnlBig, MetroPanel pnlSmall, MetroPanel pnlGoods, PosConfigBC posConfigBc, MetroLabel labBig, MetroLabel labSmall, MetroLabel labGoods, List<PosPrintPlanGoodr> PosPrintPlanGoodrs, MetroButton btnSearch, belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox textSearch)
        {
            _pnlBig = pnlBig;
            _pnlSmall = pnlSmall;
            _pnlGoods = pnlGoods;
            _posConfigBc = posConfigBc;
            _labBig = labBig;
            _labSmall = labSmall;
            _labGoods = labGoods;
            this._goodrs = PosPrintPlanGoodrs;
            // Square from (0,0) to (28,28): a click at button-relative (10,12) falls inside and
            // toggles the check, while (40,12) falls outside and selects the button.
            var RegionGarphics = new Point[]
            {
                    new Point(0, 0),
                    new Point(28, 0),
                    new Point(28, 28),
                    new Point(0, 28),
            };
            gpCheckBoxPos.Reset();
            gpCheckBoxPos.AddLines(RegionGarphics);
            // A Region built with the parameterless constructor is infinite, so it is emptied
            // before the union; otherwise IsVisible would be true for every point and no click
            // could select.
            myRegion.MakeEmpty();
            myRegion.Union(gpCheckBoxPos);


            // Fills the big column and, for the first big category, the small and goods columns.
            InitpCenterRight1();
            _deleteChoose = new List<Choose>();
            _addChooses = new List<Choose>();

            _btnSearch = btnSearch;
            _btnSearch.Click += btnSearch_Click;
            _textSearch = textSearch;
            _textSearch.KeyDown += textSearch_KeyDown;
        }




        #region 第一栏
        //初始化中间左部pnll
        private void InitpCenterRight1()
        {
            InitPageBig();
            // Sign 2 only reloads and redraws; it neither deletes nor adds plan entries.
            InitPageSmall(2);
            _labBig.Focus();
        }

        private void InitPageBig()
        {
            // _bigId and _sCatName are set to the first category so the following InitPageSmall
            // loads its children; with no categories the panel is cleared and the list set to
            // null.
            _categoriesList = _tradeProdBc.ReadBig();
            if (_categoriesList.Count > 0)
            {
                //预填写第一个餐厅类别的详细内容
                InitPackageDate();
                _bigId = _categoriesList[0].id;
                _sCatName = _categoriesList[0].catname;
            }
            else
            {
                _pnlBig.Controls.Clear();
                _categoriesList = null;
            }
        }
        /// <summary>
        /// Creates one check-box button per big category, tagged with its Category and checked when
        /// the plan list already has a type-0 entry for its id.
        /// </summary>
        private void InitPackageDate()
        {
            // Label shows the count, e.g. 大类6个 for six categories.
            _labBig.Text = "大类" + _categoriesList.Count + "个";
            for (int i = 0; i < _categoriesList.Count; i++)
            {

                var btn1 = new MetroButton();
                // Caption is the name over a 1-based position, e.g. the third category shows its
                // name above "3".
                btn1.Text = _categoriesList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                btn1.Name = _categoriesList[i].catname.ToString();
                btn1.BackColor = Color.FromArgb(243, 243, 243);
                btn1.ForeColor = Color.FromArgb(71, 71, 71);
                btn1.UseCustomBackColor = true;
                btn1.UseCustomForeColor = true;
                btn1.FontSize = MetroButtonSize.Tall;
                btn1.FontWeight = MetroButtonWeight.Bold;
                btn1.Tag = _categoriesList[i];
                btn1.Size = new Size(_btnPackWith, _btnPackHigh);
                if (_categoriesList.Count > 4)
                {
                    // Buttons stack 142 pixels apart (132 high plus 10). With a 200-pixel panel, x
                    // is (200-165)/2=17 for up to four buttons and (200-10-165)/2=12 for five or
                    // more; the third button sits at y=142*2+10=294.
                    btn1.Location = new Point((_pnlBig.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                else {
                    btn1.Location = new Point((_pnlBig.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                btn1.IsShowCheck = true;
                btn1.MouseClick += BigMouseButtonClick;
                btn1.TabStop = false;
                btn1.IsChecked = IsCheck(_categoriesList[i].id, 0);
                // Each add goes through Invoke so the control collection is changed on the panel's
                // UI thread.
                _pnlBig.Invoke(new MethodInvoker(() =>
                {
                    _pnlBig.SuspendLayout();
                    _pnlBig.Controls.Add(btn1);
                    _pnlBig.ResumeLayout();
                }));
            }
        }



        #endregion



        #region 第二栏
        /// <summary>
        /// The check-box area only acts on the big category already selected; on any other button a
        /// click inside it does nothing, while a click elsewhere selects that button.
        /// </summary>
        private void BigMouseButtonClick(object sender, MouseEventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            if (metroButton != null)
            {
                Category category = metroButton.Tag as Category;
                if (category != null)
                {
                    if (myRegion.IsVisible(e.Location))
                    {
                        if (_bigId == category.id && metroButton.IsChecked)
                        {
                            // Unchecking drops the category's own entry, then InitPageSmall(1)
                            // deletes entries for every small category and goods below it before
                            // redrawing.
                            metroButton.IsChecked = false;
                            DeleteGoods(category.id, 0);
                            InitPageSmall(1);
                        }
                        else if (_bigId == category.id && !metroButton.IsChecked)
                        {
                            // AddBigClass adds the category with all its children; sign 0 then
                            // redraws the small and goods columns so their check boxes show the
                            // new entries.
                            if (AddBigClass(category.id, category.catname))
                            {
                                metroButton.IsChecked = true;
                                InitPageSmall(0);
                            }
                        }
                    }
                    else
                    {
                        //点击大类按钮，小类按钮改变颜色，
                        foreach (object item in _pnlBig.Controls)
                        {
                            if (item is MetroButton)
                            {
                                var btn = item as MetroButton;
                                btn.BackColor = Color.FromArgb(243, 243, 243);
                                btn.ForeColor = Color.FromArgb(71, 71, 71);
                            }
                        }
                        // Selecting resets every big button to grey, marks this one orange and
                        // reloads the lower columns with sign 2, leaving plan entries untouched.
                        metroButton.BackColor = Color.FromArgb(252, 127, 0);
                        metroButton.ForeColor = Color.FromArgb(255, 255, 255);
                        _bigId = category.id;
                        _sCatName = category.catname;
                        InitPageSmall(2);
                    }
                }
            }
        }


        /// <summary>
        /// sign 1 also deletes plan entries for the children being loaded; 0 and 2 only reload and
        /// redraw.
        /// </summary>
        private void InitPageSmall(int sign)
        {
            InitDateSmall(sign);
        }

        /// <summary>
        /// Loads the small categories of _bigId. With any, it selects the first and shows its
        /// goods; with none, the big category itself becomes the goods source.
        /// </summary>
        private void InitDateSmall(int sign)
        {
            _cateSmallList = _tradeProdBc.ReadSmall("", _bigId);
            if (_cateSmallList.Count > 0)
            {
                if (sign == 1) //清空子集
                {
                    // ReadBody is called for each small category so the goods of categories not on
                    // screen lose their entries too, not only those of the first.
                    foreach (var p in _cateSmallList)
                    {
                        DeleteGoods(p.id, 0);
                        var goodsList = _tradeProdBc.ReadBody(p.id, p.catname);
                        foreach (var good in goodsList)
                        {
                            DeleteGoods(good.Id, 1);
                        }
                    }
                }

                InitPageGroupDate();
                // The first small category becomes the selection, matching the orange highlight
                // InitPageGroupDate gives index 0.
                _smallId = _cateSmallList[0].id; //赋初值
                _sCatName = _cateSmallList[0].catname;
                var goodstemps = _tradeProdBc.ReadBody(_smallId, _sCatName);
                _goodsesList = new List<Goods>();
                if (goodstemps.Count > 0)
                {
                    foreach (var goodstemp in goodstemps)
                    {
                        // Goods are built from ReadBody rows via ConventToGoods with the current
                        // small id.
                        _goodsesList.Add(_tradeProdBc.ConventToGoods(goodstemp, _smallId));
                    }
                }
                InitPageGoodsDate();
            }
            else
            {
                _pnlSmall.Controls.Clear();
                // Without small categories the big id stands in for the small one, and _sCatName
                // still holds the big category's name set by the caller.
                _smallId = _bigId;
                _labSmall.Text = "小类0个";
                var goodstemps = _tradeProdBc.ReadBody(_smallId, _sCatName);
                _goodsesList = new List<Goods>();
                if (goodstemps.Count > 0)
                {
                    foreach (var goodstemp in goodstemps)
                    {
                        _goodsesList.Add(_tradeProdBc.ConventToGoods(goodstemp, _smallId));
                    }
                }
                // Deletion here covers the freshly loaded goods, those filed directly under the
                // big category.
                if (sign == 1) //清空子集
                {
                    foreach (var p in _goodsesList)
                    {
                        DeleteGoods(p.id, 1);
                    }
                }
                InitPageGoodsDate();
            }
        }
        /// <summary>
        /// Only MetroButton children are removed, so other controls on the small panel stay. New
        /// buttons follow the big column's stacking, with the first one highlighted and each
        /// checked from the plan list.
        /// </summary>
        private void InitPageGroupDate()
        {
            //清空小类pnl
            var smallbtn = _pnlSmall.Controls.OfType<MetroButton>().Select(c => c).ToList();
            // The buttons are copied to a list first so removing them does not change the
            // collection being walked.
            foreach (MetroButton btn in smallbtn)
            {
                _pnlSmall.Controls.Remove(btn);
            }

            _labSmall.Text = "小类" + _cateSmallList.Count + "个";
            for (int i = 0; i < _cateSmallList.Count; i++)
            {
                var btn = new MetroButton();
                btn.IsShowCheck = true;
                btn.Text = _cateSmallList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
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
                btn.FontSize = MetroButtonSize.Tall;
                btn.FontWeight = MetroButtonWeight.Bold;
                btn.Tag = _cateSmallList[i];
                btn.Size = new Size(_btnPackWith, _btnPackHigh);
                btn.IsChecked = IsCheck(_cateSmallList[i].id, 0);
                if (_cateSmallList.Count > 4)
                {
                    btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                else {
                    btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                btn.MouseClick += SmallMouseButtonClick;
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
        /// Like the big handler, the check-box area only acts on the currently selected small
        /// category.
        /// </summary>
        private void SmallMouseButtonClick(object sender, MouseEventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            if (metroButton != null)
            {
                Category category = metroButton.Tag as Category;
                if (category != null)
                {
                    if (myRegion.IsVisible(e.Location))
                    {
                        // _bigId is taken from the category's parent so CheckBig and CheckBigFull
                        // touch the right big button.
                        _bigId = category.parentid;
                        if (_smallId == category.id && metroButton.IsChecked)
                        {
                            metroButton.IsChecked = false;
                            // Unchecking a small category drops its entry, unchecks the parent big
                            // category, which is no longer fully chosen, and deletes its goods'
                            // entries through InitPageGoods(1).
                            DeleteGoods(category.id, 0);
                            CheckBig(false);
                            InitPageGoods(1);
                        }
                        else if (_smallId == category.id && !metroButton.IsChecked)
                        {
                            // After adding the category and its goods, the parent is checked only
                            // if every small category under it is now checked; sign 0 then redraws
                            // the goods.
                            if (AddSmallClass(category.id, category.catname))
                            {
                                CheckBigFull();
                                metroButton.IsChecked = true;
                                InitPageGoods(0);
                            }


                        }
                    }
                    else
                    {
                        //小类按钮，点击小类按钮，商品按钮改变颜色，
                        foreach (object item in _pnlSmall.Controls)
                        {
                            if (item is MetroButton)
                            {
                                var btn = item as MetroButton;
                                btn.BackColor = Color.FromArgb(243, 243, 243);
                                btn.ForeColor = Color.FromArgb(71, 71, 71);
                            }
                        }
                        // Selecting resets every small button to grey, marks this one orange and
                        // loads its goods with sign 2.
                        metroButton.BackColor = Color.FromArgb(252, 127, 0);
                        metroButton.ForeColor = Color.FromArgb(255, 255, 255);
                        _smallId = category.id;
                        _sCatName = category.catname;
                        InitPageGoods(2);
                    }
                }
            }
        }
        #endregion

        #region 第三栏
        /// <summary>
        /// Same sign meaning as InitPageSmall.
        /// </summary>
        private void InitPageGoods(int sign)
        {
            InitDateGood(sign);
        }

        /// <summary>
        /// Loads the goods of _smallId; with none it removes the goods buttons and leaves
        /// _goodsesList null, without updating the goods label.
        /// </summary>
        private void InitDateGood(int sign)
        {
            var goodstemps = _tradeProdBc.ReadBody(_smallId, _sCatName);
            _goodsesList = new List<Goods>();
            if (goodstemps.Count > 0)
            {
                foreach (var goodstemp in goodstemps)
                {
                    _goodsesList.Add(_tradeProdBc.ConventToGoods(goodstemp, _smallId));
                }
            }
            if (_goodsesList.Count > 0)
            {
                if (sign == 1) //清空子集
                {
                    foreach (var p in _goodsesList)
                    {
                        DeleteGoods(p.id, 1);
                    }
                }
                InitPageGoodsDate();
                // _goodsId records the first goods item shown.
                _goodsId = _goodsesList[0].id;
            }
            else
            {
                var goodsbtn = _pnlGoods.Controls.OfType<MetroButton>().Select(c => c).ToList();
                foreach (MetroButton btn in goodsbtn)
                {
                    _pnlGoods.Controls.Remove(btn);
                }
                _goodsesList = null;
            }
        }
        /// <summary>
        /// Rebuilds the goods column as picture buttons whose caption names the plan each goods
        /// item belongs to: this plan, another plan, or the default.
        /// </summary>
        private void InitPageGoodsDate()
        {

            // Scroll is set to _y before buttons are placed, because child locations in a scrolled
            // panel count from the visible top.
            _pnlGoods.VerticalScroll.Value = _y;
            //清空商品pnl
            var goodsbtn = _pnlGoods.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (MetroButton btn in goodsbtn)
            {
                _pnlGoods.Controls.Remove(btn);
            }

            _labGoods.Text = "商品" + _goodsesList.Count + "个";
            // Columns are whole 160-pixel slots of the panel width, e.g. 820/160=5; buttons are
            // 150 wide and step 155 across.
            var columnCount = _pnlGoods.Width / 160;
            int rowIndex = 0;
            for (int i = 0; i < _goodsesList.Count; i++)
            {
                var btn = new MetroButton();
                btn.IsShowCheck = true;
                btn.Text = _goodsesList[i].goodsname;
                btn.Text += Environment.NewLine;
                btn.ForeColor = Color.FromArgb(249, 249, 249);
                // Checked means the plan list held here has a type-1 entry for the goods id.
                btn.IsChecked = IsCheck(_goodsesList[i].id, 1);
                if (btn.IsChecked)
                {
                    btn.Text += "当前方案";
                }
                else
                {
                    // Otherwise the global plan-goods list is searched; a hit turns the text
                    // orange and appends that entry's plan name, found by matching localid to
                    // newplanid. If no plan matches, only the colour changes.
                    var otherPlanEntry = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.chooseid == _goodsesList[i].id && p.idtype == 1).FirstOrDefault();
                    if (otherPlanEntry != null)
                    {

                        btn.ForeColor = Color.FromArgb(235, 128, 4);
                        var PosPrintPlan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.localid == otherPlanEntry.newplanid).FirstOrDefault();
                        if (PosPrintPlan != null)
                        {
                            btn.Text += PosPrintPlan.planname;
                        }

                    }
                    else
                    {
                        btn.Text += "默认方案";
                    }

                }
                // A null goodsname makes ToString throw, which falls back to a generated name such
                // as 无名商品3.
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
                // A missing image name is written back onto the Goods object itself, so later
                // rebuilds reuse it; business type "5" gets a different default file than the
                // rest.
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

                Image image;
                // A file that does not exist or fails to load falls back to the built-in resource
                // image.
                try
                {
                    var picturePath = Path.Combine(SystemFilePath.GoodsPictures, _goodsesList[i].imagename);
                    if (File.Exists(picturePath))
                    {
                        image = Image.FromFile(picturePath);
                    }
                    else
                    {
                        image = Resources._42;
                    }
                }
                catch (Exception)
                {
                    image = Resources._42;
                }

                var btnone = new Size(150, 146);
                // The picture is scaled to the button's 150x146 size.
                var bitmap = new Bitmap(image, btnone); // 底图  

                Image img = Resources._123;
                var graphics = Graphics.FromImage(bitmap);

                try
                {
                    // The overlay is drawn at half the bitmap height starting 55% down: for 146
                    // pixels, y=80 (80.3 rounded) and height 73, so it would reach 153 and its
                    // last 7 rows fall outside the bitmap.
                    var size = new Size(bitmap.Width, Convert.ToInt32(bitmap.Height * 0.5));
                    var rectDestination = new Rectangle(new Point(0, Convert.ToInt32(bitmap.Height * 0.55)), size);
                    graphics.DrawImage(img,
                        rectDestination,
                        // 目标位置  
                        new Rectangle(0, 0, img.Width, img.Height),
                        // 原图位置  
                        GraphicsUnit.Pixel);
                }
                finally
                {
                    // The Graphics is released even if drawing throws; the bitmap stays in use as
                    // the button background.
                    if (graphics != null) graphics.Dispose();
                }
                btn.BackgroundImage = bitmap;
                btn.BackgroundImageLayout = ImageLayout.Stretch;



                btn.UseCustomForeColor = true;
                btn.FontSize = MetroButtonSize.Small;
                btn.FontWeight = MetroButtonWeight.Bold;
                btn.TextAlign = ContentAlignment.BottomLeft;
                btn.Tag = _goodsesList[i];
                btn.Size = new Size(150, 146);
                // rowIndex counts rows and advances every columnCount dishes. With 5 columns, i=7 is in
                // row 1 at x=(7-5)*155+5=315 and y=151+5=156.
                if (i > 0 && i % columnCount == 0)
                {
                    rowIndex += 1;
                }
                btn.Location = new Point((i - columnCount * rowIndex) * 155 + 5, 151 * rowIndex + columnCount);

                btn.MouseClick += GoodsButtonMouseClick;
                btn.TabStop = false;
                _pnlGoods.Invoke(new MethodInvoker(() =>
                {
                    _pnlGoods.SuspendLayout();
                    _pnlGoods.Controls.Add(btn);
                    _pnlGoods.ResumeLayout();
                }));


            }
        }
        /// <summary>
        /// Only clicks in the check-box area do anything; unlike the category handlers, it acts on
        /// any goods button, selected or not.
        /// </summary>
        private void GoodsButtonMouseClick(object sender, MouseEventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            if (metroButton != null)
            {
                Goods goods = metroButton.Tag as Goods;
                if (goods != null)
                {
                    if (myRegion.IsVisible(e.Location))
                    {
                        if (metroButton.IsChecked)
                        {
                            metroButton.IsChecked = false;
                            // Removing a goods item means its small and big categories are no
                            // longer fully chosen, so both are unchecked and their entries
                            // dropped. When the big category has no small ones, _smallId equals
                            // _bigId and the small panel has no button to match.
                            DeleteGoods(goods.id, 1);
                            CheckSmall(false);
                            CheckBig(false);
                        }
                        else
                        {
                            // Adding may complete the small category, and that in turn the big
                            // one, so the checks run in that order.
                            if (AddGoods(goods.id, goods.goodsname))
                            {
                                metroButton.IsChecked = true;
                                CheckSmallFull();
                                CheckBigFull();
                            }


                        }

                    }
                }
            }
        }

        /// <summary>
        /// Checks the selected small category when every goods item on display has a type-1 entry;
        /// an empty goods list also counts as full.
        /// </summary>
        private void CheckSmallFull()
        {
            bool isBigFull = true;
            foreach (var goods in _goodsesList)
            {
                if (!IsCheck(goods.id, 1))
                {
                    isBigFull = false;
                }
            }
            if (isBigFull)
            {
                CheckSmall(true);
            }
        }

        /// <summary>
        /// Checks the selected big category when all its small categories are checked; e.g. with
        /// small categories A and B, checking only A leaves the big button unchecked.
        /// </summary>
        private void CheckBigFull()
        {
            bool isBigFull = true;
            foreach (var cate in _cateSmallList)
            {
                if (!IsCheck(cate.id, 0))
                {
                    isBigFull = false;
                }
            }
            // Only when the small list is empty do the displayed goods decide, since they then sit
            // directly under the big category.
            if (_cateSmallList.Count == 0)
            {
                foreach (var goods in _goodsesList)
                {
                    if (!IsCheck(goods.id, 1))
                    {
                        isBigFull = false;
                    }
                }
            }

            if (isBigFull)
            {
                CheckBig(true);
            }
        }

        /// <summary>
        /// Finds the small button for _smallId and sets its check to match IsChoose, adding or
        /// dropping that category's type-0 entry.
        /// </summary>
        private void CheckSmall(bool IsChoose)
        {
            foreach (object item in _pnlSmall.Controls)
            {
                if (item is MetroButton)
                {
                    var btn = item as MetroButton;
                    Category category = btn.Tag as Category;
                    if (category != null && category.id == _smallId)
                    {
                        if (IsChoose)
                        {
                            btn.IsChecked = true;
                            // AddGoodsNotCheck adds without any confirmation and removes a
                            // matching entry from the global list first.
                            AddGoodsNotCheck(category.id, 0, category.catname);
                        }

                        else
                        {
                            btn.IsChecked = false;
                            DeleteGoods(category.id, 0);
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Same as CheckSmall, for the big button of _bigId.
        /// </summary>
        private void CheckBig(bool IsChoose)
        {
            foreach (object item in _pnlBig.Controls)
            {
                if (item is MetroButton)
                {
                    var btn = item as MetroButton;
                    Category category = btn.Tag as Category;
                    if (category != null && category.id == _bigId)
                    {
                        if (IsChoose)
                        {
                            btn.IsChecked = true;
                            AddGoodsNotCheck(category.id, 0, category.catname);
                        }

                        else
                        {
                            btn.IsChecked = false;
                            DeleteGoods(category.id, 0);
                        }

                    }

                }
            }
        }
        /// <summary>
        /// True when the plan list passed to the constructor has an entry with this id and type;
        /// type 0 is a category, 1 a goods item.
        /// </summary>
        private bool IsCheck(int id, int type)
        {

            var p = _goodrs.FindAll(pp => pp.chooseid == id && pp.idtype == type).FirstOrDefault();
            if (p != null)
            {
                return true;
            }
            return false;
        }

        //当新增时，不判断是否有引用
        private void AddGoodsNotCheck(int id, int type, string name)
        {
            // Does nothing when the entry is already present, so repeated cascades add no second
            // entry. Otherwise a global entry for the same id and type is deleted through
            // PosConfigBC before the new one is appended.
            if (!IsCheck(id, type))
            {
                if (IsOther(id, type))
                {
                    var p = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p1 => p1.chooseid == id && p1.idtype == type).FirstOrDefault();
                    if (p != null)
                    {
                        _posConfigBc.DeletePosPrintPlanGoodsR(p);

                    }
                }
                var planEntry = new PosPrintPlanGoodr();
                planEntry.chooseid = id;
                planEntry.idtype = type;
                planEntry.choosename = name;
                _goodrs.Add(planEntry);
            }

        }
        private bool CheckAddGoods(int id, int type, string name)
        {
            if (!IsCheck(id, type))
            {
                if (IsOther(id, type))
                {

                    if (_isAsk)
                    {
                        _isAsk = false;
                        var confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit("您选中的商品包含在其它方案中，是否替换？", "是", "否");

                        if (confirmDialog.ShowDialog() == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    var deleteChoose = new Choose();
                    deleteChoose.ChooseId = id;
                    deleteChoose.Type = type;
                    deleteChoose.name = name;
                    _deleteChoose.Add(deleteChoose);
                }

                var addChoose = new Choose();
                addChoose.ChooseId = id;
                addChoose.Type = type;
                addChoose.name = name;
                _addChooses.Add(addChoose);
            }
            return true;
        }

        /// <summary>
        /// Commits the pending choices: each becomes a new entry appended to _goodrs in collection
        /// order, then both pending lists are emptied and _isAsk re-armed.
        /// </summary>
        private void ChangeGooods()
        {
            foreach (var chooses in _addChooses)
            {
                var planEntry = new PosPrintPlanGoodr();
                planEntry.chooseid = chooses.ChooseId;
                planEntry.idtype = chooses.Type;
                planEntry.choosename = chooses.name;
                _goodrs.Add(planEntry);
            }
            _deleteChoose.Clear();
            _addChooses.Clear();
            _isAsk = true;
        }
        /// <summary>
        /// Discards pending choices and re-arms the confirmation flag; the Add methods for
        /// categories call it first so leftovers from an earlier batch are not committed.
        /// </summary>
        private void InitControll()
        {
            _isAsk = true;
            _deleteChoose.Clear();
            _addChooses.Clear();
        }
        /// <summary>
        /// Queues the big category, then each small category under it with its goods, or, when
        /// there are no small categories, the matching goods already loaded in _goodsesList, and
        /// commits them all in one batch.
        /// </summary>
        private bool AddBigClass(int id, string name)
        {
            InitControll();
            bool issure = true;
            var categoryChoose = new Choose();
            categoryChoose.ChooseId = id;
            categoryChoose.Type = 0;
            categoryChoose.name = name;
            _addChooses.Add(categoryChoose);
            var list = new List<GoodTemp>();
            var smallCateList = _posConfigBc.GetSamllCategoriesList(id);
            if (smallCateList.Count > 0)
            {
                foreach (var smallcate in smallCateList)
                {
                    var smallCategoryChoose = new Choose();
                    smallCategoryChoose.ChooseId = smallcate.id;
                    smallCategoryChoose.Type = 0;
                    smallCategoryChoose.name = smallcate.catname;
                    _addChooses.Add(smallCategoryChoose);
                    list = _tradeProdBc.ReadBody(smallcate.id, smallcate.catname);

                    // Deleted goods are skipped. The final OrderBy decides the order, ascending
                    // Orderid with ties kept in their earlier order; e.g. Orderids 3, 0, 1 end as
                    // 0, 1, 3.
                    var templist = list
                        .Where(oo => !oo.Isdeleted)
                        .OrderByDescending(oo => oo.Orderid != 0).ThenBy(oo => oo.Orderid);
                    var sortedGoods = templist.OrderBy(p => p.Orderid).ToList();
                    foreach (var goods in sortedGoods)
                    {
                        var goodsChoose = new Choose();
                        goodsChoose.ChooseId = goods.Id;
                        goodsChoose.Type = 1;
                        goodsChoose.name = goods.ProdName;
                        _addChooses.Add(goodsChoose);
                    }
                }
            }
            else
            {
                // Goods come from the current column rather than a query; that column shows this
                // category's goods because the check box only acts on the selected big category.
                var categoryGoods = _goodsesList
                           .Where(oo => oo.isdeleted == false && oo.catid == id && oo.parentid == 0)
                           .OrderByDescending(oo => oo.neworderid != 0).ThenBy(oo => oo.neworderid);
                var sortedGoods = categoryGoods.OrderBy(p => p.neworderid).ToList();
                foreach (var goods in sortedGoods)
                {

                    var goodsChoose = new Choose();
                    goodsChoose.ChooseId = goods.id;
                    goodsChoose.Type = 1;
                    goodsChoose.name = goods.goodsname;
                    _addChooses.Add(goodsChoose);
                }
            }
            if (issure)
            {
                ChangeGooods();
                return true;
            }
            else
            {
                InitControll();
                return false;
            }



        }
        /// <summary>
        /// Queues the small category and every goods item GetGoodsesList returns for it, then
        /// commits them together.
        /// </summary>
        private bool AddSmallClass(int id, string name)
        {
            InitControll();
            bool issure = true; //新增时为true
            InitControll();
            var categoryChoose = new Choose();
            categoryChoose.ChooseId = id;
            categoryChoose.Type = 0;
            categoryChoose.name = name;
            _addChooses.Add(categoryChoose);
            List<Goods> goodstemps = _posConfigBc.GetGoodsesList(id);

            foreach (var goods in goodstemps)
            {
                var goodsChoose = new Choose();
                goodsChoose.ChooseId = goods.id;
                goodsChoose.Type = 1;
                goodsChoose.name = goods.goodsname;
                _addChooses.Add(goodsChoose);
            }
            if (issure)
            {
                ChangeGooods();
                return true;
            }
            else
            {
                InitControll();
                return false;
            }
        }

        /// <summary>
        /// Queues one goods item and commits it straight away.
        /// </summary>
        private bool AddGoods(int id, string name)
        {
            var goodsChoose = new Choose();
            goodsChoose.ChooseId = id;
            goodsChoose.Type = 1;
            goodsChoose.name = name;
            _addChooses.Add(goodsChoose);
            ChangeGooods();
            return true;
        }

        /// <summary>
        /// True when the plan-goods list in CurrUserLogin.CurrReadAllOpt.PrintPlan has an entry for
        /// this id and type; unlike IsCheck it does not look at the list held here.
        /// </summary>
        private bool IsOther(int id, int type)
        {
            var p = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p1 => p1.chooseid == id && p1.idtype == type).FirstOrDefault();
            if (p != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除 一个商品
        /// </summary>
        /// <param name="id"></param>
        private void DeleteGoods(int id, int type)
        {
            // FindAll builds a separate list, so removing from _goodrs inside the loop does not
            // disturb the iteration and every matching entry goes. Only the list held here
            // changes, not the global one.
            var list = _goodrs.FindAll(pp => pp.idtype == type && pp.chooseid == id).ToList();
            foreach (PosPrintPlanGoodr PosPrintPlanGoodr in list)
            {
                _goodrs.Remove(PosPrintPlanGoodr);

            }
        }
        #endregion


        //搜索
        void btnSearch_Click(object sender, EventArgs e)
        {
            // Empty input does nothing. Goods are listed before packages, so the first hit is a
            // package only when no goods item matches.
            string getInput = _textSearch.Text;

            if (!string.IsNullOrEmpty(getInput))
            {
                List<Goods> goods = GetGoods(getInput);
                List<Package> packages = GetPackages(getInput);
                var goodtemp = new GoodTemp();
                ReadAllOpt.RepeatCheckPromotion();//记录套餐，重复时，查询套餐为空

                var firstId = -999;
                var list = new List<GoodTemp>();
                var list1 = new List<GoodTemp>();
                if (goods.Count > 0)
                {
                    foreach (var lis in goods)
                    {
                        // A Menu_Id of zero or less admits every item; otherwise only those
                        // CheckMenu accepts.
                        if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || _tradeProdBc.CheckMenu(lis))
                        {
                            var good = new GoodTemp(lis);
                            _tradeProdBc.CheckPromotion(good);
                            //判断是添加类别，还是商品
                            good.UnitName = lis.goodsunitname;
                            list.Add(good);
                        }
                    }
                }
                if (packages.Count > 0)
                {
                    foreach (var lis in packages)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || _tradeProdBc.CheckMenu_package(lis))
                        {
                            var newpackage = new GoodTemp(lis);
                            newpackage.UnitName = "份";
                            list.Add(newpackage);
                        }
                    }
                }
                #region 根据查询出来的first来显示
                // With no hit a message dialog is shown and the columns stay as they are.
                if (list.ToList().Count == 0)
                {
                    var msg = "未查询到商品！";
                    var confirmDialog = new FrmConfirmDialog();
                    confirmDialog.SetInit(msg, false);
                    confirmDialog.ShowDialog();
                    return;
                }


                firstId = list.ToList().FirstOrDefault().Id;
                goodtemp = list.ToList().FirstOrDefault();
                // SelectBig moves the big and, if needed, the small column to the hit's category
                // so its button exists before the search below.
                SelectBig(true, goodtemp.Catid);
                var btns = _pnlGoods.Controls.OfType<MetroButton>().Select(c => c).ToList();
                var buttonNumber = 0;
                // Every goods button is compared with the first hit's id; buttonNumber counts
                // buttons in control order for the scroll offset.
                foreach (var btn in btns)
                {
                    buttonNumber = buttonNumber + 1;
                    var buttonGoods = btn.Tag as Goods;
                    if (firstId == buttonGoods.id)
                    {
                        SelectAndSwich(btn, buttonGoods);
                        // Scrolls to the hit's row. buttonNumber is the 1-based button index, so with 5
                        // columns and a height of 146, the 7th button gives 146*(7/5)=146.
                        _pnlGoods.VerticalScroll.Value = btn.Height * (buttonNumber / (_pnlGoods.Width / 160));
                    }
                }


                #endregion
            }


        }

        /// <summary>
        /// Marks the found button with a pale orange background and the fallback image in place of
        /// its picture; returns false only if setting these throws.
        /// </summary>
        private bool SelectAndSwich(MetroButton btn, Goods good)
        {
            bool issure = false;
            try
            {

                btn.BackColor = Color.FromArgb(238, 197, 145);
                btn.isShowImage = false;
                issure = true;
                btn.BackgroundImage = Resources._42;
            }
            catch (Exception)
            {
                issure = false;
            }
            return issure;
        }

        /// <summary>
        /// 点击大类
        /// </summary>
        /// <param name="IsChoose"></param>
        /// <param name="pid"></param>
        private void SelectBig(bool IsChoose, int pid)
        {
            // The category is looked up in the global list; one with a parent is a small category,
            // so its parent id picks the big button and its own id is kept for the second step. If
            // it is not found, pid is used as a big id unchanged.
            var thiscategory = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Where(g => g.id == pid).FirstOrDefault();
            var samllid = -999;
            if (thiscategory != null && thiscategory.parentid > 0)
            {
                samllid = pid;
                pid = thiscategory.parentid;
            }
            foreach (object item in _pnlBig.Controls)
            {
                if (item is MetroButton)
                {
                    var btn = item as MetroButton;
                    Category category = btn.Tag as Category;
                    if (category != null && category.id == pid)
                    {
                        #region 大类选中时，每项都需要判断

                        // Loading the big category shows its first small category's goods; the
                        // small step below then switches to the hit's own small category.
                        BigButtonClick(btn, pid);

                        #endregion
                    }
                }
            }
            // samllid stays -999 for a top-level category, so this step is skipped.
            if (samllid > 0)
            {
                //判断是否有小类
                SmallButtonClickNew(thiscategory);
            }
        }

        /// <summary>
        /// 大类按钮被点击的时候
        /// </summary>
        /// <param name="metroButton"></param>
        /// <param name="pid"></param>
        private void BigButtonClick(MetroButton metroButton, int pid)
        {
            // Same selection as a click outside the check box in BigMouseButtonClick: grey all,
            // highlight this one, set _bigId and _sCatName, reload with sign 2.
            if (metroButton != null)
            {
                Category category = metroButton.Tag as Category;
                if (category != null)
                {
                    foreach (object item in _pnlBig.Controls)
                    {
                        if (item is MetroButton)
                        {
                            var btn = item as MetroButton;
                            Category buttonCategory = btn.Tag as Category;
                            if (buttonCategory != null && buttonCategory.id == pid)
                            {
                                _bigId = pid;
                            }
                            btn.BackColor = Color.FromArgb(243, 243, 243);
                            btn.ForeColor = Color.FromArgb(71, 71, 71);
                        }
                    }
                    metroButton.BackColor = Color.FromArgb(252, 127, 0);
                    metroButton.ForeColor = Color.FromArgb(255, 255, 255);
                    _bigId = category.id;
                    _sCatName = category.catname;
                    InitPageSmall(2);
                }
            }
        }

        /// <summary>
        /// Highlights the small button for ctl and loads its goods with sign 2; ctl is the non-null
        /// category SelectBig resolved.
        /// </summary>
        private void SmallButtonClickNew(Category ctl)
        {
            foreach (object item in _pnlSmall.Controls)
            {
                if (item is MetroButton)
                {
                    var btn = item as MetroButton;
                    Category category = btn.Tag as Category;
                    if (category != null && category.id == ctl.id)
                    {
                        btn.BackColor = Color.FromArgb(252, 127, 0);
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                }
            }
            _smallId = ctl.id;
            _sCatName = ctl.catname;
            InitPageGoods(2);
        }

        /// <summary>
        /// Enter runs the same search as the button.
        /// </summary>
        void textSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch_Click(_btnSearch, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="text"></param>
        private List<Goods> GetGoods(string text)
        {
            // Candidates are goods whose barcode, name or code contains the text, or whose
            // mnemonic does ignoring case. The first non-empty tier wins: exact barcode, exact
            // name, exact mnemonic, exact code, then contains in the same field order. E.g. for
            // "12", an item with barcode "12" is returned alone even if another has "123".
            var goodslist = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.barcode.Contains(text) || v.goodsname.Contains(text) || v.goodscode.Contains(text) || v.mnemonic.ToUpper().Contains(text.ToUpper())).ToList();
            List<Goods> list = goodslist.FindAll(v => v.barcode.Equals(text));
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.goodsname.Equals(text));
            }
            else
            {
                return list;
            }

            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.mnemonic.ToUpper().Equals(text.ToUpper()));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.goodscode.Equals(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.barcode.Contains(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.goodsname.Contains(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.mnemonic.ToUpper().Contains(text.ToUpper()));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = goodslist.FindAll(v => v.goodscode.Contains(text));
            }
            else
            {
                return list;
            }

            // FindAll returns an empty list rather than null, so with no match the result is the
            // empty list from the last tier.
            if (list == null)
            {
                list = new List<Goods>();
            }
            return list;
        }
        /// <summary>
        /// 套餐查询
        /// </summary>
        /// <param name="text"></param>
        private List<Package> GetPackages(string text)
        {
            // Same tiered search as GetGoods, over package barcode, name, mnemonic and code.
            List<Package> packages = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.barCode.Contains(text) || v.packagename.Contains(text) || v.packagecode.Contains(text) || v.mnemonic.ToUpper().Contains(text.ToUpper())).ToList();
            List<Package> list = packages.FindAll(v => v.barCode.Equals(text));
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.packagename.Equals(text));
            }
            else
            {
                return list;
            }

            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.mnemonic.ToUpper().Equals(text.ToUpper()));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.packagecode.Equals(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.barCode.Contains(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.packagename.Contains(text));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.mnemonic.ToUpper().Contains(text.ToUpper()));
            }
            else
            {
                return list;
            }
            if (list == null || list.Count == 0)
            {
                list = packages.FindAll(v => v.packagecode.Contains(text));
            }
            else
            {
                return list;
            }
            if (list == null)
            {
                list = new List<Package>();
            }
            return list;
        }
    }

}
