/*
 * Builds and pages three rows of touch buttons for an inventory screen: top-level categories in
 * _pBig, subcategories in _pSmall and goods in _pBody, each read through the InventoryBc object.
 * Selection flows downward. Choosing a top category, by click or by turning a page, sets
 * small_bigID and catname, which reload the subcategories. Choosing a subcategory sets c_cat_id,
 * which reloads the goods through ReadBody. Each row keeps its own page size, record count, page
 * count, current page and next-index fields, and the draw methods move that index forward as they
 * add buttons. Clicking a goods button opens a quantity dialog chosen by _status and, on OK,
 * passes the item to InventoryController.AddProd.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.PosInventory.View;

namespace belbebex.wpos.App.Components.PosInventory.Controller
{
    #region 将收银台界面商品类型、商品列表完全解耦
    /// <summary>
    /// Wires itself to an existing ClsProdView and InventoryController. The constructor draws
    /// nothing: InitpCenterRight1 or RefeshCatData must run first to fill the panels.
    /// </summary>
    public class InventoryClsProdController
    {
        #region 界面商品类型变量
        /// <summary>
        /// 按钮上最多显示的字数
        /// </summary>
        private int FontCount = 9;
        /// <summary>
        /// Height setting for goods buttons. Nothing in this class reads or changes it after
        /// initialisation.
        /// </summary>
        private int ProdBtnH = 150;
        /// <summary>
        /// Width of one category button. InitPageBigDate overwrites it with the top panel width
        /// divided by big_pageSize, and InitPageSmallDate uses it as well, so both category rows
        /// share one button width.
        /// </summary>
        private int ProdBtnW = 150;
        /// <summary>
        /// Width of one goods cell. Each goods layout recomputes it from the body panel width, and
        /// it also sets the cell height: half of it in text mode, all of it in image mode.
        /// </summary>
        private int BodyBtnW = 150;

        /// <summary>
        /// 大类按钮高度
        /// </summary>
        private int ClsBigBtnH = 52;

        /// <summary>
        /// 小类按钮高度
        /// </summary>
        private int ClsSmallBtnH = 51;

        /// <summary>
        /// 页面数据存储大类对象
        /// </summary>
        private List<Category> liBig = new List<Category>();

        /// <summary>
        /// 页面数据存储小类对象
        /// </summary>
        private List<Category> liSmall = new List<Category>();

        /// <summary>
        /// 商品按钮间距
        /// </summary>
        private int TextSpaceW = 9;
        /// <summary>
        /// Vertical gap before each goods button. Text-mode layout lowers TextSpaceW and TextSpaceH
        /// to 5 and 7, and nothing here sets them back.
        /// </summary>
        private int TextSpaceH = 11;

        /// <summary>
        /// 页面数据存储商品对象
        /// </summary>
        private List<GoodTemp> liBody = new List<GoodTemp>();
        #endregion

        #region 界面商品类型上翻下翻按钮变量

        /// <summary>
        /// 显示初始化大类的时候防止连续的触发，造成的显示上一页大数据就直接显示下一页大类的情况
        /// </summary>
        private bool HaveInit;
        /// <summary>
        /// Id of the top category whose subcategories were last loaded. Comparing it with
        /// small_bigID lets handlers skip reloading when the selection has not changed.
        /// </summary>
        private int big_OldID;
        private int big_pageSize;//页大小
        private int big_nMax;//最大记录数
        private int big_pageCount;//页次
        private int big_pageCurrent;//当前页
        /// <summary>
        /// After InitBtnBig runs, this points one past the last item drawn. The page handlers
        /// therefore recompute it from the page number before they redraw.
        /// </summary>
        private int big_nCurrent;//当前位置

        /// <summary>
        /// Id of the selected top category, passed to ReadSmall. It becomes -999 when a drawn page
        /// is empty, and it is used as the goods category when a top category has no subcategories.
        /// </summary>
        private int small_bigID;

        /// <summary>
        /// The subcategory row uses the same five-field paging scheme as the top row: page size,
        /// total count, page count, current page, next index.
        /// </summary>
        private int small_pageSize;
        private int small_nMax;
        private int small_pageCount;
        private int small_pageCurrent;
        private int small_nCurrent;
        /// <summary>
        /// Category id passed to ReadBody. It holds either the selected subcategory or, when there
        /// are no subcategories, the top category.
        /// </summary>
        private int c_cat_id;
        /// <summary>
        /// Category id whose goods were last loaded through a subcategory path. It is compared with
        /// c_cat_id to avoid a needless reload.
        /// </summary>
        private int c_cat_id_Old;

        /// <summary>
        /// Goods paging fields, laid out the same way as the category rows.
        /// </summary>
        private int body_pageSize;
        private int body_nMax;
        private int body_pageCount;
        private int body_pageCurrent;
        private int body_nCurrent;
        /// <summary>
        /// Passed together with the ids to both ReadSmall and ReadBody.
        /// </summary>
        private string catname;//大类名称

        #endregion

        #region 界面商品类型变量
        /// <summary>
        /// 初始化标记值
        /// </summary>
        private int _status = 0;//盘点类型 0 目录库存盘点 1 库存盘点2 商品出入库

        /// <summary>
        /// 中间商品所有数据
        /// </summary>
        private InventoryBc _TradeProdBC;

        /// <summary>
        /// 存货档案所有数据
        /// </summary>
        private List<RetailProdInfo> _retailEntity;

        /// <summary>
        /// 负责显示小票明细的listview对象
        /// </summary>
        private RetailListProdViewForInventory _ListProdView;
        /// <summary>
        /// 界面上边第一个panel对象
        /// </summary>
        private Panel _pBig;
        /// <summary>
        /// 界面上边第二个panel对象
        /// </summary>
        private Panel _pBody;
        /// <summary>
        /// 界面上边第三个panel对象
        /// </summary>
        private Panel _pSmall;

        /// <summary>
        /// Page up and page down buttons for the subcategory and top rows. The constructor
        /// subscribes their handlers.
        /// </summary>
        private MetroButton _btnSmallD;
        private MetroButton _btnSmallU;
        private MetroButton _btnBigD;
        private MetroButton _btnBigU;

        /// <summary>
        /// 收银主界面控制器
        /// </summary>
        private InventoryController _frmMainController;
        #endregion
        /// <summary>
        /// Stores references to the view's panels and paging buttons and subscribes the four paging
        /// handlers. Panel sizes are read later, when each row is laid out.
        /// </summary>
        public InventoryClsProdController(int status, RetailListProdViewForInventory ListProdView, InventoryBc tradeProdBc, ClsProdView clsProdView, InventoryController frmMainController)
        {
            // Holds the current login's retail product list as handed over by CurrUserLogin.
            this._retailEntity = CurrUserLogin.CurrRetailProdInfo;
            this._ListProdView = ListProdView;
            
            this._pSmall = clsProdView.pSmall;
            this._pBig = clsProdView.pBig;
            this._pBody = clsProdView.pBody;

            this._btnSmallD = clsProdView.btnSmallD;
            this._btnSmallU = clsProdView.btnSmallU;
            this._btnBigD = clsProdView.btnBigD;
            this._btnBigU = clsProdView.btnBigU;

            // The paging buttons are wired once, here. Category and goods buttons get their
            // handlers each time they are created.
            this._btnBigU.Click += btnBigU_Click;
            this._btnBigD.Click += btnBigD_Click;
            this._btnSmallD.Click += btnSmallD_Click;
            this._btnSmallU.Click += btnSmallU_Click;
            this._TradeProdBC = tradeProdBc;
            this._frmMainController = frmMainController;
            this._pBody.BackColor = Color.White;
            this._status = status;
        }

       /// <summary>
        /// 界面初始化
       /// </summary>
        public void InitpCenterRight1()
        {
            // The order matters: InitPageBig sets small_bigID and catname, and InitPageSmall reads
            // them to load the subcategories.
            InitPageBig();
            InitPageSmall();
        }

       /// <summary>
        /// 初始化大类列表
       /// </summary>
        private void InitPageBig()
        {
            // ReadBig's result has Count read right away, so it must return a list, possibly
            // empty, rather than null.
            liBig = _TradeProdBC.ReadBig();
            if (liBig.Count > 0)
            {
                // Draws the first page, then points small_bigID, catname and big_OldID at the
                // first category. InitPageSmall then loads its subcategories without waiting for a
                // click.
                InitPageBigDate();
                small_bigID = Convert.ToInt32(liBig[0].id);
                catname = liBig[0].catname;
                big_OldID = Convert.ToInt32(liBig[0].id);
            }
            else
            {
                // With no categories, the row is cleared and small_bigID and catname keep their
                // earlier values. On a first load that means 0 and null, and InitPageSmall still
                // reads subcategories with them.
                _pBig.Controls.Clear();
                liBig = null;
            }
        }

       /// <summary>
        /// 初始化大类列表的分页显示
       /// </summary>
        private void InitPageBigDate()
        {
            // Sets how many category buttons fit on one row. Wider than 1500 px gives 8, wider
            // than 900 px gives 6, otherwise 4.
            int iWidth = _pBig.Width;
            big_pageSize = 4;//单行的列数
            if (iWidth > 1500)
            {
                big_pageSize = 8;
            }
            else if (iWidth > 900)
            {
                big_pageSize = 6;
            }
            // Example: a 1200 px panel gives big_pageSize 6 and buttons 200 px wide.
            ProdBtnW = iWidth / big_pageSize;//求出单个商品类型的宽度
            if (liBig != null)
            {
                big_nMax = liBig.Count;
            }
            else
            {
                big_nMax = 0;
            }
            // Page count is rounded up. For example, 13 categories at 6 per page gives 13/6 = 2
            // with remainder 1, so 3 pages.
            big_pageCount = big_nMax / big_pageSize;
            if (big_nMax % big_pageSize > 0)
            {
                big_pageCount = big_pageCount + 1;
            }
            // Resets to the first page, then draws it.
            big_pageCurrent = 1;
            big_nCurrent = 0;
            InitBtnBig();
        }

       /// <summary>
       /// 初始化添加大类
       /// </summary>
        private void InitBtnBig()
        {
            // Redraws the top row from the slice that starts at big_nCurrent, so callers must set
            // big_nCurrent and big_pageCurrent first.
            _pBig.Controls.Clear();
            int i = 0;
            int j = 0;
            List<Category> liBig1 = new List<Category>();
            // The end index is the total count on the last page and pageSize × page otherwise. For
            // example, page 2 of 3 at size 6 draws items 6 to 11.
            if (big_pageCurrent == big_pageCount)
            {
                j = big_nMax;
            }
            else
            {
                j = big_pageSize * big_pageCurrent;
            }
            i = big_nCurrent;
            // -999 marks an empty slice. BigButtonClick also ignores categories with that id.
            small_bigID = -999;
            // The first item of the page becomes the selected category, and big_nCurrent advances
            // once per item, so it ends at the end index.
            for (int k = i; k < j; k++)
            {
                if (k == i)
                {
                    small_bigID = liBig[k].id;
                    catname = liBig[k].catname;
                }
                liBig1.Add(liBig[k]);
                big_nCurrent = big_nCurrent + 1;
            }
            for (int m = 0; m < liBig1.Count; m++)
            {
                MetroButton btn = new MetroButton();
                // Names longer than FontCount (9) keep only their last 9 trimmed characters, with
                // a "**" prefix. A 12-character name shows its characters 3 to 11.
                int flen = liBig1[m].catname.Trim().Length;
                if (flen > FontCount)
                {
                    btn.Text = "**" + liBig1[m].catname.Trim().Substring(flen - FontCount, FontCount);
                }
                else
                {
                    // Shorter names are shown as stored, without trimming.
                    btn.Text =liBig1[m].catname;
                }
                // Name keeps the full category name, and BigButtonClick reads it back into
                // catname.
                btn.Name = liBig1[m].catname;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                // The first button gets orange text to match the category InitBtnBig just
                // selected. The others get grey text.
                if (m == 0)
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.FromArgb(252, 127, 0);
                }
                else
                {
                    btn.BackColor = Color.White;
                    btn.ForeColor = Color.FromArgb(93, 93, 93);
                }
                btn.FontSize = MetroButtonSize.Px22;
                btn.FontWeight = MetroButtonWeight.Regular;
                // Tag carries the Category object that BigButtonClick unpacks.
                btn.Tag = liBig1[m];
                btn.Size = new Size(ProdBtnW, this.ClsBigBtnH);
                btn.Top = 1;
                // Buttons sit side by side, one ProdBtnW apart, all in the first pixel row.
                btn.Left = m * ProdBtnW;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.Click += BigButtonClick;
                // Any mouse capture change sends keyboard focus back to the receipt list view.
                btn.MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                btn.TabStop = false;
                // Control.Invoke runs the add on the panel's UI thread and waits for it to finish,
                // so the panel's handle must already exist.
                _pBig.Invoke(new MethodInvoker(delegate()
                {
                    _pBig.SuspendLayout();
                    _pBig.Controls.Add(btn);
                    _pBig.ResumeLayout();
                }));
            }
        }
        #region 初始化大类按钮

        /// <summary>
        /// 大类按钮单击事件
        /// </summary>
        private void BigButtonClick(object sender, EventArgs e)
        {
            // The Tag must be a Category. A missing Category, or the -999 sentinel id, ends the
            // click with no change.
            MetroButton c = sender as MetroButton;
            Category slaveMap = c.Tag as Category;
            if (slaveMap == null || System.Convert.ToInt32(slaveMap.id.ToString()) == -999)
                return;
            //设置字体颜色
            foreach (var bbview in _pBig.Controls)//bbview 表示 大类列表的 每一个 按钮
            {
                if (bbview is MetroButton)
                {
                    MetroButton metbtn = bbview as MetroButton;
                    metbtn.ForeColor = Color.FromArgb(93, 93, 93);
                    metbtn.BackgroundImage = null;
                }
            }
            c.ForeColor = Color.FromArgb(252, 127, 0);
            // Records the clicked category's id and its full name, taken from Name rather than the
            // possibly shortened Text.
            small_bigID = slaveMap.id;
            catname = c.Name;
            // Subcategories reload only when the chosen category differs from the one last loaded.
            // Clicking the current one again only recolours it.
            if (big_OldID != small_bigID)
            {
                //初始化小类列表
                InitDateSmall(catname);
                big_OldID = small_bigID;
            }
        }


        /// <summary>
        /// 初始化大类前一页按钮事件
        /// </summary>
        private void btnBigU_Click(object sender, EventArgs e)
        {
            // HaveInit blocks a second page click while a redraw is running. The finally block
            // clears it on every exit path, including the early return.
            if (HaveInit) return;
            try
            {
                HaveInit = true;
                // Stepping before page 1 puts the state back to page 1, index 0, and returns
                // without redrawing.
                big_pageCurrent--;
                if (big_pageCurrent <= 0)
                {
                    big_nCurrent = 0;
                    big_pageCurrent = 1;
                    return;
                }
                // Start index of the new page. For example, page 2 at size 6 starts at 6.
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                InitBtnBig();
                // InitBtnBig selected the new page's first category. Its subcategories load only
                // if it differs from the last loaded one.
                if (big_OldID != small_bigID)
                {
                    //初始化小类列表
                    InitDateSmall(catname);
                    big_OldID = small_bigID;
                }
            }
            finally
            {
                HaveInit = false;
            }
        }

       /// <summary>
       /// 初始化大类的后一页按钮事件
       /// </summary>
        private void btnBigD_Click(object sender, EventArgs e)
        {
            if (HaveInit) return;
            try
            {
                HaveInit = true;
                // Stepping past the last page sets the page back to the last page and its start
                // index, with no redraw.
                big_pageCurrent++;
                if (big_pageCurrent > big_pageCount)
                {
                    big_nCurrent = big_pageSize * (big_pageCount - 1);
                    big_pageCurrent = big_pageCount;
                    return;
                }
                // Same as the previous-page path: redraw the page, then reload subcategories if
                // the first category changed.
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                InitBtnBig();
                if (big_OldID != small_bigID)
                {
                    //初始化小类列表
                    InitDateSmall(catname);
                    big_OldID = small_bigID;
                }
            }
            finally
            {
                HaveInit = false;
            }
        }
        #endregion

        #region 初始化小类
        /// <summary>
        /// 初始化小类列表
        /// </summary>
        private void InitPageSmall()
        {
            // Uses the catname left by the last top-category selection.
            InitDateSmall(catname);
        }

        /// <summary>
        /// 初始化小类列表
        /// </summary>
        private void InitDateSmall(string bigCatName = "")
        {
            // ReadSmall receives both the top category's name and its id, and its result must not
            // be null because Count is read next.
            liSmall = _TradeProdBC.ReadSmall(bigCatName, small_bigID);
            if (liSmall.Count > 0)
            {
                // The first subcategory's goods are shown at once, and c_cat_id_Old is updated
                // only after that load.
                InitPageSmallDate();
                c_cat_id = Convert.ToInt32(liSmall[0].id);
                InitDateBody();
                c_cat_id_Old = c_cat_id;
            }
            else
            {
                // With no subcategories, the row is cleared and goods are read by the top
                // category's id instead.
                _pSmall.Controls.Clear();
                c_cat_id = small_bigID;
                InitDateBody();
                liSmall = null;
            }
        }

       /// <summary>
       /// 初始化小类列表的分页显示
       /// </summary>
        private void InitPageSmallDate()
        {
            // The page size comes from the subcategory panel width divided by the top row's button
            // width. For example, 1200 / 200 = 6. If the top row was never laid out, ProdBtnW is
            // still its starting value of 150.
            int iWidth = _pSmall.Width;
            small_pageSize = iWidth / ProdBtnW;
            if (liSmall != null)
            {
                small_nMax =liSmall.Count;
            }
            else
            {
                small_nMax = 0;
            }
            // Same rounded-up page count as the top row.
            small_pageCount = small_nMax / small_pageSize;
            if (small_nMax % small_pageSize > 0)
            {
                small_pageCount = small_pageCount + 1;
            }
            small_pageCurrent = 1;
            small_nCurrent = 0;
            InitBtnSmall();
        }

       /// <summary>
       /// 初始化添加小类
       /// </summary>
        private void InitBtnSmall()
        {

            // Draws the subcategory slice [small_nCurrent, end) and advances small_nCurrent past
            // it, just as InitBtnBig does for the top row.
            _pSmall.Controls.Clear();
            int i = 0;
            int j = 0;
            List<Category> liSmall1 = new List<Category>();
            if (small_pageCurrent == small_pageCount)
            {
                j = small_nMax;
            }
            else
            {
                j = small_pageSize * small_pageCurrent;
            }
            i = small_nCurrent;
            // -999 stays only if the slice is empty. Otherwise the page's first subcategory
            // becomes c_cat_id.
            c_cat_id = -999;
            for (int k = i; k < j; k++)
            {
                liSmall1.Add(liSmall[k]);
                if (k == i)
                {
                    c_cat_id = liSmall[k].id;
                }
                small_nCurrent = small_nCurrent + 1;
            }
            for (int m = 0; m < liSmall1.Count; m++)
            {
                MetroButton btn = new MetroButton();
                // Long names are cut the same way as top categories: "**" plus their last 9
                // trimmed characters.
                int flen = liSmall1[m].catname.Trim().Length;
                if (flen > FontCount)
                {
                    btn.Text = "**" + liSmall1[m].catname.Trim().Substring(flen - FontCount, FontCount);
                }
                else
                {
                    btn.Text = liSmall1[m].catname;
                }
                // Name and Tag hold the subcategory id as a string, and SmallButtonClick parses
                // the Tag back to an int.
                btn.Name = liSmall1[m].id.ToString();
                btn.Tag = liSmall1[m].id.ToString();
                btn.Size = new Size(ProdBtnW, ClsSmallBtnH);
                btn.Top = 1;
                btn.Left = m * ProdBtnW;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.FontSize = MetroButtonSize.Px22;
                btn.FontWeight = MetroButtonWeight.Regular;
                // The first button is filled orange to show it is the selected subcategory. The
                // others are grey.
                if (m == 0)
                {
                    btn.BackColor = Color.FromArgb(228, 108, 10);
                    btn.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    btn.BackgroundImage = null;
                    btn.BackColor = Color.FromArgb(233, 233, 233);
                    btn.ForeColor = Color.FromArgb(93, 93, 93);
                }
                btn.Click += SmallButtonClick;
                btn.MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                btn.TabStop = false;
                _pSmall.Invoke(new MethodInvoker(delegate()
                {
                    _pSmall.SuspendLayout();
                    _pSmall.Controls.Add(btn);
                    _pSmall.ResumeLayout();
                }));
            }
        }

        /// <summary>
        ///初始化小类前一页按钮事件
        /// </summary>
        private void btnSmallU_Click(object sender, EventArgs e)
        {
            // Guarded by the same HaveInit flag as the top-row paging.
            if (HaveInit) return;
            try
            {
                HaveInit = true;
                // Stepping before page 1 resets to page 1 without redrawing.
                small_pageCurrent--;
                if (small_pageCurrent <= 0)
                {
                    small_nCurrent = 0;
                    small_pageCurrent = 1;
                    return;
                }
                small_nCurrent = small_pageSize * (small_pageCurrent - 1);
                InitBtnSmall();
                // Goods reload only when the new page's first subcategory differs from the one
                // whose goods were last loaded.
                if (c_cat_id_Old != c_cat_id)
                {
                    InitDateBody();
                    c_cat_id_Old = c_cat_id;
                }
            }
            finally
            {
                HaveInit = false;
            }
        }

       /// <summary>
       /// 初始化小类的后一页按钮事件
       /// </summary>
        private void btnSmallD_Click(object sender, EventArgs e)
        {
            if (HaveInit) return;
            try
            {
                HaveInit = true;
                small_pageCurrent++;
                // Stepping past the last page sets the page back to the last page with no redraw.
                if (small_pageCurrent > small_pageCount)
                {
                    small_nCurrent = small_pageSize * (small_pageCount - 1);
                    small_pageCurrent = small_pageCount;
                    return;
                }
                // Moves to the new page's start index, redraws, and reloads goods if the first
                // subcategory changed.
                small_nCurrent = small_pageSize * (small_pageCurrent - 1);
                InitBtnSmall();
                if (c_cat_id_Old != c_cat_id)
                {
                    InitDateBody();
                    c_cat_id_Old = c_cat_id;
                }
            }
            finally
            {
                HaveInit = false;
            }
        }
        #endregion

        #region 初始化小类按钮

        /// <summary>
        /// 小类按钮单击事件
        /// </summary>
        private void SmallButtonClick(object sender, EventArgs e)
        {
            MetroButton c = sender as MetroButton;
            // Reads the id stored as a string in Tag by InitBtnSmall.
            c_cat_id = Convert.ToInt32(c.Tag.ToString());
            // The clicked button's Parent is the subcategory panel. Every button there is reset to
            // grey before the clicked one is filled orange.
            foreach (var smallview in c.Parent.Controls)//smallview 表示 小类列表的 每一个 按钮
            {
                if (smallview is MetroButton)
                {
                    MetroButton metbtn = smallview as MetroButton;
                    metbtn.BackgroundImage = null;
                    metbtn.BackColor = Color.FromArgb(233, 233, 233);
                    metbtn.ForeColor = Color.FromArgb(93, 93, 93);
                }
            }
            c.BackColor = Color.FromArgb(228, 108, 10);
            c.ForeColor = Color.White;
            // Goods reload only when the chosen subcategory changed.
            if (c_cat_id_Old != c_cat_id)
            {
                InitDateBody();
                c_cat_id_Old = c_cat_id;
            }
        }

        #endregion

        #region 初始化商品

        /// <summary>
        /// 初始化商品
        /// </summary>
        private void InitPageBody()
        {
            InitDateBody();
        }

        /// <summary>
        ///  初始化商品列表
        /// </summary>
        private void InitDateBody()
        {
            // Reads goods for c_cat_id and catname. Count is read next, so the result must not be
            // null.
            liBody = _TradeProdBC.ReadBody(c_cat_id, catname);//获得商品列表的数据
            if (liBody.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                // With no goods, the body is cleared with Controls.Clear. Those controls are not
                // disposed here, unlike in ClearBodyControls.
                _pBody.Controls.Clear();
                liBody = null;
            }
        }

       /// <summary>
       /// 初始化商品类型列表的分页显示
       /// </summary>
        private void InitPageBodyDate()
        {
            // Sets the column count from the body panel width. Wider than 1500 px gives 9 columns,
            // wider than 950 px gives 7, otherwise 4.
            int pWidth = _pBody.Width;
            int pHeight = _pBody.Height;
            // 一行4个按钮
            int bodyWCount = 4;
            if (pWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (pWidth > 950)
            {
                bodyWCount = 7;
            }
            // Example: a 1000 px panel gives 7 columns, each 142 px wide.
            BodyBtnW = pWidth / bodyWCount;
            // 多行
            int bodyHCount = 0;
            // Text mode (IamgeShow not 1) uses half-height cells, so it fits twice as many rows.
            // For example, 600 px high with 142 px cells gives 1200/142 = 8 rows in text mode and
            // 600/142 = 4 in image mode.
            if (1 !=CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                bodyHCount = pHeight * 2 / BodyBtnW; //文字显示模式下可显示多行
                TextSpaceW = 5;
                TextSpaceH = 7;
            }
            else
            {
                bodyHCount = pHeight / BodyBtnW;
            }
            // 每一页显示的最多商品数
            body_pageSize = bodyWCount * bodyHCount;

            // Same counting as the category rows. With 7 × 8 = 56 per page, 60 goods make 2 pages.
            if (liBody != null)
            {
                body_nMax = liBody.Count;
            }
            else
            {
                body_nMax = 0;
            }
            // 共几页
            body_pageCount = body_nMax / body_pageSize;
            // 数据条数减去每一页显示的商品数*页数
            if (body_nMax % body_pageSize > 0)
            {
                body_pageCount = body_pageCount + 1;
            }
            // Starts from the first page, then passes the grid dimensions on so InitBtnbody can
            // place buttons.
            body_pageCurrent = 1;
            body_nCurrent = 0;
            InitBtnbody(bodyWCount, bodyHCount);
        }

        /// <summary>
        /// 初始化添加商品
        /// </summary>
        private void InitBtnbody(int bodyWCount, int bodyHCount)
        {
            // Removes and disposes the previous page's buttons and their pictures before the new
            // page is built.
            ClearBodyControls();
            List<GoodTemp> liBody1 = new List<GoodTemp>();
            int i = 0;
            int j = 0;
            int flen;
            // The end index is the total count on the last page and pageSize × page otherwise.
            if (body_pageCurrent == body_pageCount)
            {
                j = body_nMax;
            }
            else
            {
                j = body_pageSize * body_pageCurrent;
            }
            i = body_nCurrent;
            // Copies the page's goods and moves body_nCurrent to the end of the slice.
            for (int m = i; m < j; m++)
            {
                liBody1.Add(liBody[m]);
                body_nCurrent = body_nCurrent + 1;
            }
            // Height of the two page-arrow buttons, which sit along the bottom edge of the body
            // panel.
            int BtnSpeInt = 34;
            int n = 0;
            // One spare row in the array lets the outer loop reach a row past a full page, which
            // is where the arrows go when the last goods row is full.
            MetroButton[,] btnG = new MetroButton[bodyHCount + 1, bodyWCount + 1];
            // Set once the arrows have been added, so the next outer pass stops at once.
            int isSingle = 0;
            // Runs one row past the grid. At the start of a row where every good is already drawn,
            // it stops if there is a single page or the arrows already exist. Otherwise it adds
            // the arrows.
            for (int p = 0; p < bodyHCount+1; p++)
            {
                if (n == liBody1.Count)//完成所有的商品 现实两个向左向右翻页的table
                {
                    if (body_pageCount == 1 || isSingle != 0)
                    {
                        break;
                    }
                    // The array slot is only storage. The left arrow is placed at the panel's
                    // bottom-left corner whatever row p is.
                    btnG[p, bodyWCount - 2] = new MetroButton();
                    btnG[p, bodyWCount - 2].Name = "向左翻页";
                    btnG[p, bodyWCount - 2].Tag = "向左翻页";
                    btnG[p, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, BtnSpeInt);
                    btnG[p, bodyWCount - 2].Location = new Point(TextSpaceW, _pBody.Height - BtnSpeInt);
                    btnG[p, bodyWCount - 2].Text = "←";
                    
                    btnG[p, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Px22;
                    btnG[p, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btnG[p, bodyWCount - 2].Click += btnBodyU_Click;
                    btnG[p, bodyWCount - 2].MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                    btnG[p, bodyWCount - 2].TabStop = false;
                    // Control.Invoke is synchronous, so the delegate reads p and bodyWCount as
                    // they are at this moment.
                    _pBody.Invoke(new MethodInvoker(delegate()
                    {
                        _pBody.SuspendLayout();
                        _pBody.Controls.Add(btnG[p, bodyWCount - 2]);
                        _pBody.ResumeLayout();
                    }));
                  
                    // The right arrow sits one cell width to the right of the left arrow, at the
                    // same bottom edge.
                    btnG[p, bodyWCount - 1] = new MetroButton();
                    btnG[p, bodyWCount - 1].Name = "向右翻页";
                    btnG[p, bodyWCount - 1].Tag = "向右翻页";
                    btnG[p, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, BtnSpeInt);
                    btnG[p, bodyWCount - 1].Text = "→";
                    
                    btnG[p, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Px22;
                    btnG[p, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btnG[p, bodyWCount - 1].Location = new Point(BodyBtnW + TextSpaceW, _pBody.Height - BtnSpeInt);
                    btnG[p, bodyWCount - 1].Click += btnBodyD_Click;
                    btnG[p, bodyWCount - 1].MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                    btnG[p, bodyWCount - 1].TabStop = false;
                    _pBody.Invoke(new MethodInvoker(delegate()
                    {
                        _pBody.SuspendLayout();
                        _pBody.Controls.Add(btnG[p, bodyWCount - 1]);
                        _pBody.ResumeLayout();
                    }));

                    isSingle = 1;
                    break;
                }
    
                // Fills the row's columns. When goods run out in the middle of a row, the arrows
                // are added there and isSingle stops the next outer pass.
                for (int k = 0; k < bodyWCount; k++)
                {
                    if (n == liBody1.Count)//完成所有的商品 现实两个向左向右翻页的table
                    {
                        // With a single page, the inner loop just breaks. The next outer pass then
                        // sees every good drawn and body_pageCount 1, and ends.
                        if (body_pageCount == 1)
                        {
                            break;
                        }
                        btnG[p, bodyWCount - 2] = new MetroButton();
                        btnG[p, bodyWCount - 2].Name = "向左翻页";
                        btnG[p, bodyWCount - 2].Tag = "向左翻页";
                        
                        btnG[p, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Px22;
                        btnG[p, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[p, bodyWCount - 2].Text = "←";
                        btnG[p, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, BtnSpeInt);
                        btnG[p, bodyWCount - 2].Location = new Point(TextSpaceW, _pBody.Height - BtnSpeInt);
                        btnG[p, bodyWCount - 2].TabStop = false;
                        btnG[p, bodyWCount - 2].Click += btnBodyU_Click;
                        btnG[p, bodyWCount - 2].MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                        _pBody.Invoke(new MethodInvoker(delegate()
                        {
                            _pBody.SuspendLayout();
                            _pBody.Controls.Add(btnG[p, bodyWCount - 2]);
                            _pBody.ResumeLayout();
                        }));
                        
                        btnG[p, bodyWCount - 1] = new MetroButton();
                        btnG[p, bodyWCount - 1].Name = "向右翻页";
                        btnG[p, bodyWCount - 1].Tag = "向右翻页";
                        btnG[p, bodyWCount - 1].TabStop = false;
                        btnG[p, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, BtnSpeInt);
                        btnG[p, bodyWCount - 1].Text = "→";
                        
                        btnG[p, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Px22;
                        btnG[p, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[p, bodyWCount - 1].Location = new Point(BodyBtnW + TextSpaceW, _pBody.Height - BtnSpeInt);
                        btnG[p, bodyWCount - 1].Click += btnBodyD_Click;
                        btnG[p, bodyWCount - 1].MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                        _pBody.Invoke(new MethodInvoker(delegate()
                        {
                            _pBody.SuspendLayout();
                            _pBody.Controls.Add(btnG[p, bodyWCount - 1]);
                            _pBody.ResumeLayout();
                        }));
                        isSingle = 1;
                        break;
                    }
                    btnG[p, k] = new MetroButton();
                    //文字模式
                    if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
                    {
                        // A text-mode button is drawn from three coloured parts: name at top-left,
                        // price at middle-left and status at middle-right.
                        List<MutilColor> mylist = new List<MutilColor>();
                        btnG[p, k].IsMutilColors = true;
                        btnG[p,k].IsShowBorder = true;
                        string str = null;
                        // If reading the name length throws, the length counts as 0 and the name
                        // is used as it is.
                        try
                        {
                            flen = liBody1[n].ProdName.Trim().Length;
                        }
                        catch (Exception ee)
                        {
                            flen = 0;
                        }
                        // Long names keep 9 characters from the end, taken from the untrimmed
                        // name, plus a "*" suffix. A 12-character name shows its characters 3 to
                        // 11 followed by "*".
                        if (flen > FontCount)
                        {
                            str = liBody1[n].ProdName.Substring(flen - FontCount, FontCount) + "*";
                        }
                        else
                        {
                            str = liBody1[n].ProdName;
                        }

                        MutilColor mc1 = new MutilColor();
                        mc1.Text =str;
                        mc1.Alignment = ContentAlignment.TopLeft;
                        mc1.DefaultColor = Color.Black;
                        mc1.DisableColor = Color.White;
                        mc1.HoverColor = Color.White;
                        mc1.PressColor = Color.White;
                        mc1.FontSize = MetroButtonSize.Px20;
                        
                        mylist.Add(mc1);

                        // The price is shown with two decimals. For example, 12.5 becomes "12.50".
                        decimal iPrice = liBody1[n].Takeoutprice;
                        string priceText = iPrice.ToString("0.00");

                        MutilColor mc2 = new MutilColor();
                        mc2.Text = priceText;
                        mc2.Alignment = ContentAlignment.MiddleLeft;
                        mc2.DefaultColor = Color.FromArgb(228, 108, 10);
                        mc2.DisableColor = Color.White;
                        mc2.HoverColor = Color.White;
                        mc2.PressColor = Color.White;
                        mc2.FontSize = MetroButtonSize.Px16;


                        mylist.Add(mc2);

                        string statusText = "";
                        // Status 0 is shown as on sale. Any other value is shown as disabled.
                        if (liBody1[n].Status == 0)
                        {
                            statusText = "在售";
                        }
                        else
                        {
                            statusText = "停用";
                        }

                        MutilColor mc3 = new MutilColor();
                        mc3.Text = statusText;
                        mc3.Alignment = ContentAlignment.MiddleRight;
                        mc3.DefaultColor = Color.FromArgb(141, 141, 141);
                        mc3.DisableColor = Color.White;
                        mc3.HoverColor = Color.White;
                        mc3.PressColor = Color.White;
                        mc3.FontSize = MetroButtonSize.Px12;
                        mylist.Add(mc3);

                        btnG[p, k].MutilColors = mylist;
                        btnG[p, k].TextAlign = ContentAlignment.BottomLeft;
                        // The button Name is the goods code. If reading it throws, the button's
                        // index on this page is used instead.
                        try
                        {
                            btnG[p, k].Name = liBody1[n].GoodScode.ToString();
                        }
                        catch (Exception ee)
                        {
                            btnG[p, k].Name = System.Convert.ToString(n);
                        }
                        // Tag carries the GoodTemp object that BodyButtonClick opens.
                        btnG[p, k].Tag = liBody1[n];
                        btnG[p, k].UseCustomForeColor = true;
                        btnG[p, k].UseCustomBackColor = true;
                        btnG[p, k].FontSize = MetroButtonSize.Px16;
                        btnG[p, k].FontWeight = MetroButtonWeight.Regular;
                        btnG[p, k].TabStop = false;
                        btnG[p, k].BackColor = Color.FromArgb(250, 250, 250);
                        btnG[p, k].ForeColor = Color.White;
                        // Text cells are half as tall as they are wide. For example, with BodyBtnW
                        // 142 and TextSpaceH 7, row 2 starts at y = 2 × 142 / 2 + 7 = 149.
                        btnG[p, k].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnW / 2 -TextSpaceH);
                        btnG[p, k].Location = new Point(k * BodyBtnW + TextSpaceW, p * BodyBtnW / 2 + TextSpaceH);
                    }
                    else if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)//图片模式
                    {
                        // Image mode builds the same name, price and status, but as one white text
                        // block over a picture.
                        string str = null;
                        try
                        {
                            flen = liBody1[n].ProdName.Trim().Length;
                        }
                        catch (Exception ee)
                        {
                            flen = 0;
                        }
                        if (flen > FontCount)
                        {
                            str = liBody1[n].ProdName.Substring(flen - FontCount, FontCount) + "*";
                        }
                        else
                        {
                            str = liBody1[n].ProdName;
                        }
                        string statusText = "";
                        if (liBody1[n].Status == 0)
                        {
                            statusText = "在售";
                        }
                        else
                        {
                            statusText = "停用";
                        }
                        decimal iPrice = liBody1[n].Takeoutprice;
                        string priceText = iPrice.ToString("0.00");
                        // A new button's Text starts empty, so this sets the name line followed by
                        // price and status on a second line.
                        btnG[p, k].Text += str + Environment.NewLine + priceText + "    " + statusText;
                        string unit = liBody1[n].UnitName;
                        btnG[p, k].IsMutilColors = true;
                        List<MutilColor> mylist = new List<MutilColor>();
                        MutilColor mc1 = new MutilColor();
                        mc1.Text = btnG[p, k].Text;
                        mc1.Alignment = ContentAlignment.BottomLeft;
                        mc1.DefaultColor = Color.White;
                        mc1.DisableColor = Color.White;
                        mc1.HoverColor = Color.White;
                        mc1.PressColor = Color.White;
                        mc1.FontSize = MetroButtonSize.Px18;
                        mylist.Add(mc1);
                        btnG[p, k].MutilColors = mylist;
                        btnG[p, k].TextAlign = ContentAlignment.BottomLeft;
                        try
                        {
                            btnG[p, k].Name = liBody1[n].GoodScode.ToString();
                        }
                        catch (Exception ee)
                        {
                            btnG[p, k].Name = System.Convert.ToString(n);
                        }

                        btnG[p, k].Tag = liBody1[n];
                        btnG[p, k].UseCustomForeColor = true;
                        btnG[p, k].UseCustomBackColor = true;
                        btnG[p, k].FontSize = MetroButtonSize.Px16;
                        btnG[p, k].FontWeight = MetroButtonWeight.Regular;
                        btnG[p, k].TabStop = false;
                        // Each good gets its own Bitmap from GetButtonImageInfo. ClearBodyControls
                        // disposes it on the next redraw.
                        btnG[p, k].isShowImage = true;
                        btnG[p, k].BackgroundImage = Resources._42;
                        btnG[p, k].btnGroundImage = GetButtonImageInfo(liBody1[n].ImageName);
                        btnG[p, k].bottomImage = Resources._123;//促销标识
                        // The promotion marker appears when PosPromotionId is above 0. The
                        // image-mode test is true throughout this branch.
                        btnG[p, k].isShowPromBottomImage = 1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow && liBody1[n].PosPromotionId > 0 ? true : false;
                        btnG[p, k].BackColor = Color.White;
                        btnG[p, k].ForeColor = Color.FromArgb(249, 249, 249);
                        btnG[p, k].BackgroundImageLayout = ImageLayout.Stretch;
                        // Image cells are square, one full BodyBtnW per row. For example, 142 px
                        // cells with TextSpaceH 11 put row 1 at y = 153.
                        btnG[p, k].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnW - TextSpaceH);
                        btnG[p, k].Location = new Point(k * BodyBtnW + TextSpaceW, p * BodyBtnW + TextSpaceH);
                    }
                    // Both modes share the click, focus and add steps. n then moves to the next
                    // good on the page.
                    btnG[p, k].Click += BodyButtonClick;
                    btnG[p, k].MouseCaptureChanged += btnkey0_MouseCaptureChanged;
                    _pBody.Invoke(new MethodInvoker(delegate()
                    {
                        _pBody.SuspendLayout();
                        _pBody.Controls.Add(btnG[p, k]);
                        _pBody.ResumeLayout();
                    }));
                    n = n + 1;
                }
            }
            //加入图片后发现程序，内存一直在飙升，增加这个函数主动的释放内存
            System.GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Detaches every body control, then disposes each one and, for MetroButtons, the picture
        /// stored in btnGroundImage.
        /// </summary>
        private void ClearBodyControls()
        {
            // A copy of the list is taken first because Controls.Clear empties the collection that
            // is being walked.
            List<Control> old = _pBody.Controls.Cast<Control>().ToList();
            _pBody.Controls.Clear();
            foreach (Control ctl in old)
            {
                MetroButton mb = ctl as MetroButton;
                Image img = mb != null ? mb.btnGroundImage : null;
                ctl.Dispose();
                if (img != null) img.Dispose();
            }
        }

        /// <summary>
        /// 按钮图片获取方法
        /// </summary>
        private Image GetButtonImageInfo(string sImageName)
        {
            // Builds a separate Bitmap for one goods picture. Any failure logs the exception and
            // falls back to the Resources._42 image.
            try
            {
                Image myImage = null;
                // An empty name is replaced by a default file name, chosen by comparing
                // CurrUserLogin.Bussiness with "5".
                if (string.IsNullOrEmpty(sImageName))
                {
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        sImageName = "lingshou.png";
                    }
                    else
                    {
                        sImageName = "66.png";//其他的默认照片的名字
                    }
                }
                // Image.FromFile keeps the file open until disposed, so the picture is copied into
                // a new Bitmap and the source is disposed right after.
                using (Image src = Image.FromFile(System.IO.Path.Combine(SystemFilePath.GoodsPictures, sImageName)))
                {
                    myImage = new Bitmap(src);
                }
                return myImage;
            }
            catch (Exception e)
            {
                WXLog.Debug("获取图片过程中产生异常:" + e.ToString());
                return Resources._42;
            }
        }

        /// <summary>
        /// Loads a goods picture, falling back to Resources._42, and draws the marker image over
        /// it.
        /// </summary>
        private Image GetIamgeAction(object obj)
        {
            GoodTemp goodTemp = obj as GoodTemp;
            try
            {
                Image myImage = null;
                // No goods, no image name, or the default "66.png" use the resource image instead
                // of a file.
                if (goodTemp == null || goodTemp.ImageName == null || goodTemp.ImageName == "66.png")
                {
                    myImage = Resources._42;
                }
                else
                {
                    try
                    {
                        myImage = Image.FromFile(System.IO.Path.Combine(SystemFilePath.GoodsPictures, goodTemp.ImageName));
                    }
                    catch (Exception ex)
                    {
                        myImage = Resources._42;
                    }
                }
                Image markerImage = Resources._123;
                using (Graphics g = Graphics.FromImage(myImage))
                {
                    // The marker is stretched over the bottom 40% of the picture. A 200 × 150
                    // image gets a 200 × 60 marker starting at y = 90.
                    Size imageSize = new Size(myImage.Width, Convert.ToInt32(myImage.Height * 0.4));
                    Rectangle destRect = new Rectangle(new Point(0, Convert.ToInt32(myImage.Height * 0.6)), imageSize);
                    g.DrawImage(markerImage, destRect, new Rectangle(0, 0, markerImage.Width, markerImage.Height), GraphicsUnit.Pixel);
                }
                return myImage;
            }
            catch (Exception e)
            {
                return Resources._42;
            }
        }
        #endregion


        /*鼠标向左按钮点击事件*/
        private void btnBodyU_Click(object sender, EventArgs e)
        {
            // Column and row counts are not stored in fields, so they are recomputed by the same
            // rules as InitPageBodyDate. body_pageSize is reused from the last layout.
            int pWidth = _pBody.Width;
            int pHeight = _pBody.Height;
            int bodyWCount = 4;
            if (pWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (pWidth > 950)
            {
                bodyWCount = 7;
            }
            BodyBtnW = pWidth / bodyWCount;
            int bodyHCount = 0;
            if (1 !=CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                bodyHCount = pHeight * 2 / BodyBtnW;
            }
            else
            {
                bodyHCount = pHeight / BodyBtnW;
            }

            // Stepping before page 1 resets to page 1 without redrawing. Otherwise the page's
            // start index is set and the grid is redrawn.
            body_pageCurrent--;
            if (body_pageCurrent <= 0)
            {
                body_nCurrent = 0;
                body_pageCurrent = 1;
                return;
            }
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            InitBtnbody(bodyWCount, bodyHCount);
        }


        /*鼠标向右按钮点击事件*/
        private void btnBodyD_Click(object sender, EventArgs e)
        {

            // Recomputes the grid dimensions the same way as the previous-page handler.
            int pWidth = _pBody.Width;
            int pHeight = _pBody.Height;
            int bodyWCount = 4;
            if (pWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (pWidth > 950)
            {
                bodyWCount = 7;
            }
            BodyBtnW = pWidth / bodyWCount;
            int bodyHCount = 0;
            if (1 !=CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                bodyHCount = pHeight * 2 / BodyBtnW;
            }
            else
            {
                bodyHCount = pHeight / BodyBtnW;
            }

            // Stepping past the last page sets the page back to the last page with no redraw.
            // Otherwise the next page is drawn from its start index.
            body_pageCurrent++;
            if (body_pageCurrent > body_pageCount)
            {
                body_nCurrent = body_pageSize * (body_pageCount - 1);
                body_pageCurrent = body_pageCount;
                return;
            }
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            InitBtnbody(bodyWCount, bodyHCount);
        }

        /// <summary>
        /// 鼠标设置为listview的键盘焦点
        /// </summary>
        private void btnkey0_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Keeps keyboard input on the receipt list view after any button takes mouse capture.
            _ListProdView.Focus();
        }

        #region 初始化商品按钮
        /*商品按钮单击事件*/
        private void BodyButtonClick(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            try
            {
                    if (btn != null)
                    {
                        // Goods buttons carry a GoodTemp in Tag. The controller's current list is
                        // searched for an entry with the same goods id.
                        GoodTemp gd = (GoodTemp)btn.Tag;
                        RetailProdInfo rpInfo = _frmMainController._retailProdInfo.Where(oo => oo.GoodsId == gd.Id).ToList().FirstOrDefault();//找到当前列表中是否存在
                        // An entry already in the list asks for confirmation first. Only Cancel
                        // stops the click; any other result continues and replaces the existing
                        // entry.
                        if (rpInfo != null)
                        {
                            FrmConfirmDialog _FrmConfirmDialog = new FrmConfirmDialog();
                            _FrmConfirmDialog.SetInit("该商品已录入，重复录入会覆盖已录入的记录，是否继续？");
                            DialogResult answer = _FrmConfirmDialog.ShowDialog();
                            if (answer == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        // _status 0 or 1 opens InventoryNum with that status. Any other value
                        // opens CheckInventoryNum. Either dialog receives the good through Tag,
                        // and the good is added only on OK.
                        if (_status == 0 || _status == 1)
                        {
                            InventoryNum _InventoryNum = new InventoryNum(_status);
                            _InventoryNum.Tag = gd;
                            _InventoryNum.SetInit(false);
                            DialogResult rest = _InventoryNum.ShowDialog();
                            if (rest == DialogResult.OK)
                                _frmMainController.AddProd(gd);
                        }
                        else
                        {
                            CheckInventoryNum _CheckInventoryNum = new CheckInventoryNum();
                            _CheckInventoryNum.Tag = gd;
                            _CheckInventoryNum.SetInit();
                            DialogResult rest = _CheckInventoryNum.ShowDialog();
                            if (rest == DialogResult.OK)
                                _frmMainController.AddProd(gd);
                        }
                    }
            }
            catch (System.Exception ex)
            {
                // Any exception from the lookup, the dialogs or AddProd is shown in full text in a
                // confirmation dialog.
                string mess = "出错，错误原因:" + ex.ToString() + "！";
                FrmConfirmDialog _FrmConfirmDialog = new FrmConfirmDialog();
                _FrmConfirmDialog.SetInit(mess, false);
                _FrmConfirmDialog.ShowDialog();
            }
        }

        /*单独刷新商品按钮区*/
        public void RefeshBodyData()
        {
            // Reloads goods for the current c_cat_id and catname and returns to the first goods
            // page.
            InitPageBody();
        }

        public void RefeshCatData()
        {
            // Reloads all three rows in the same order as InitpCenterRight1, so the first category
            // and subcategory become selected again.
            this.InitPageBig();
            this.InitPageSmall();
        }

        #endregion
    }
}
#endregion
