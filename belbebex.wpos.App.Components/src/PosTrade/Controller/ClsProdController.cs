/*
 * Drives a point-of-sale product picker: it reads categories and products through _TradeProdBC,
 * lays them out as paged MetroButton rows in the view's panels, and turns a product tap into an
 * order line through AddProd. ClassificationDisplayMode 1 pages big categories in _pBig and their
 * small categories in _pSmall; any other value pages big categories across both rows. Selection
 * ids, loaded lists and per-level page counters live in shared fields. InitpCenterRight1 or
 * RefeshCatData must run first, and each product page is built on a worker thread in _threads, so
 * most handlers return while one is alive.
 */
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosWeb;
#region Controller cs—页面控制类

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 描 述：PC产品选择页面控制层类
    /// 时 间：2012/12/17 15:04:59 
    /// 版 本：V1.0     
    /// </summary>
    public class ClsProdController
    {
        /// <summary>
        /// 按钮文字显示的最大长度
        /// </summary>
        private int FontCount = 9;
        /// <summary>
        /// 产品页面按钮高
        /// </summary>
        int ProdBtnH = 150;
        /// <summary>
        /// 产品页面按钮宽
        /// </summary>
        int ProdBtnW = 150;
        /// <summary>
        /// 主体部分页面按钮宽
        /// </summary>
        int BodyBtnW = 150;
        //记录前一个大分类按钮的ID
        int big_OldID = 0;
        /// <summary>
        /// 记录大分类页面大小
        /// </summary>
        int big_pageSize = 0;
        /// <summary>
        /// 记录大分类总量
        /// </summary>
        int big_nMax = 0;
        /// <summary>
        /// 记录大分类总页数
        /// </summary>
        int big_pageCount = 0;
        /// <summary>
        /// 记录大分类当前页数
        /// </summary>
        int big_pageCurrent = 1;
        /// <summary>
        /// 记录大分类当前页记录位置
        /// </summary>
        int big_nCurrent = 0;
        /// <summary>
        /// 小分类对应的父类ID
        /// </summary>
        int small_bigID = 0;
        /// <summary>
        /// 小分类页面大小
        /// </summary>
        int small_pageSize = 0;
        /// <summary>
        /// 小分类总数
        /// </summary>
        int small_nMax = 0;
        /// <summary>
        /// 小分类总页数
        /// </summary>
        int small_pageCount = 0;
        /// <summary>
        /// 小分类当前页数
        /// </summary>
        int small_pageCurrent = 1;
        /// <summary>
        /// 小分类当前页位置
        /// </summary>
        int small_nCurrent = 0;
        /// <summary>
        /// 小分类ID
        /// </summary>
        int c_cat_id = 0;
        /// <summary>
        /// 前一个小分类ID
        /// </summary>
        int c_cat_id_Old = 0;
        /// <summary>
        /// 菜品显示页面大小
        /// </summary>
        int body_pageSize = 0;
        /// <summary>
        /// 菜品显示总数
        /// </summary>
        int body_nMax = 0;
        /// <summary>
        /// 菜品显示总页数
        /// </summary>
        int body_pageCount = 0;
        /// <summary>
        /// 菜品显示当前页数
        /// </summary>
        int body_pageCurrent = 0;
        /// <summary>
        /// 菜品显示当前页位置
        /// </summary>
        int body_nCurrent = 0;

        /// <summary>
        /// Big categories returned by ReadBig, in that order. The init methods set it to null when
        /// ReadBig returns none. The button builders index it by page offsets from big_nCurrent, so
        /// the list and the big_* counters must be rebuilt together.
        /// </summary>
        List<belbebex.wpos.App.DAL.CSPos.Category> liBig = new List<belbebex.wpos.App.DAL.CSPos.Category>();
        /// <summary>
        /// Small categories under the current big category. In two-row mode the readers fill it,
        /// loop over it to merge products, and then set it to null again. In mode 1 it stays
        /// filled, and InitPageBodyDate reads it to decide whether the second row is shown.
        /// </summary>
        List<belbebex.wpos.App.DAL.CSPos.Category> liSmall = new List<belbebex.wpos.App.DAL.CSPos.Category>();
        /// <summary>
        /// Name of the selected big category. It is passed together with an id to every ReadSmall
        /// and ReadBody call, and the category builders overwrite it with the first category of the
        /// page they draw.
        /// </summary>
        string catname = "";
        /// <summary>
        /// Margins for product buttons: they are subtracted from the button size and added to its
        /// location. InitPageBodyDate lowers them to 5 and 7 in text mode and nothing sets them
        /// back, so after one text-mode build the smaller values stay for the life of the
        /// controller.
        /// </summary>
        int TextSpaceW = 9;
        int TextSpaceH = 11;
        /// <summary>
        /// 菜品集合
        /// </summary>
        List<GoodTemp> liBody = new List<GoodTemp>();
        //储存子线程对象
        List<Thread> _threads =new List<Thread>();

        /// <summary>
        /// Data access used for every read in this class: big and small categories, products by
        /// category, and package groups with their goods.
        /// </summary>
        private TradeProdBC _TradeProdBC;
        private List<RetailProdInfo> _retailEntity;
        private RetailListProdView _ListProdView;
        /// <summary>
        /// Category and product panels taken from the view. _pBig holds the first category row and
        /// _pBody the product grid; the builders clear and refill them rather than replacing them.
        /// </summary>
        private Panel _pBig, _pBody;
        /// <summary>
        /// Second category row. In mode 1 it holds small categories. In two-row mode it holds the
        /// big categories of the page past the first big_pageSize.
        /// </summary>
        private Panel _pSmall;
        /// <summary>
        /// Paging arrows. In mode 1 the Big pair pages big categories and the Small pair pages
        /// small categories. In two-row mode _btnBigU moves to the previous page and _btnSmallD to
        /// the next, and the other two only receive the ShadeBorder_E images.
        /// </summary>
        private MetroButton _btnSmallD, _btnSmallU, _btnBigD, _btnBigU;
        /// <summary>
        /// Container of the second row. InitPageBodyDate shows or hides it before each product
        /// build, and on narrow layouts its visibility also changes the usable height.
        /// </summary>
        private Panel _pSmallCls;
        private PosTrade.View.ClsProdView _clsProdView;
        private MetroPanel _pnlPos;
        private MetroPanel _pnlLeft;
        /// <summary>
        /// Main form controller. Nearly every handler calls its NoVisibleChange, BodyButtonClick
        /// checks the cashier's right through _currCashier, and AddProd turns a tapped product into
        /// an order line.
        /// </summary>
        private belbebex.wpos.App.Components.PosTrade.Controller.FrmMainController _frmMainController;
        /// <summary>
        /// Re-entry guard for the page arrow handlers. It is set after the thread check passes and
        /// cleared in finally, so it is true only while one arrow click is being processed.
        /// </summary>
        private bool HaveInit = false;
        private FrmOnDetaliView frmOnDetaliView;
        /// <summary>
        /// Switched on when the product panel is between 951 and 1500 pixels wide. Nothing in the
        /// class sets it back to false, so it stays on for later builds even if the panel width
        /// changes.
        /// </summary>
        private bool isLowResolution = false;
        /// <summary>
        /// Weight that the current tap added to BalanceLastWeight. It is zeroed at the start of
        /// each tap, so cancelling the price dialog subtracts only this tap's share from the
        /// running total.
        /// </summary>
        private decimal tempBalanceLastWeight = 0;
        /// <summary>
        /// 初始化类
        /// </summary>
        /// <param name="ListProdView"></param>
        /// <param name="tradeProdBc"></param>
        public ClsProdController(RetailListProdView ListProdView, TradeProdBC tradeProdBc, PosTrade.View.ClsProdView clsProdView, FrmMainController frmMainController, MetroPanel pnlPos, MetroPanel pnlLeft)
        {
            // The session's product list is read once here. The panels, arrow buttons and
            // controllers are kept as references to the view's objects, so every later layout acts
            // directly on the live controls.
            _retailEntity = CurrUserLogin.CurrRetailProdInfo;
            _ListProdView = ListProdView;
            _pSmall = clsProdView.pSmall;
            _pBig = clsProdView.pBig;
            _pBody = clsProdView.pBody;
            _btnSmallD = clsProdView.btnSmallD;
            _btnSmallU = clsProdView.btnSmallU;
            _btnBigD = clsProdView.btnBigD;
            _btnBigU = clsProdView.btnBigU;
            // The four arrow handlers are attached once, here. The constructor loads no data;
            // InitpCenterRight1 must be called before the panels show any buttons.
            _btnBigU.Click += new EventHandler(this.btnBigU_Click);
            _btnBigD.Click += new EventHandler(this.btnBigD_Click);
            _pSmallCls = clsProdView.pnlSmallCls;
            _clsProdView = clsProdView;
            _btnSmallD.Click += new EventHandler(this.btnSmallD_Click);
            _btnSmallU.Click += new EventHandler(this.btnSmallU_Click);
            _pnlPos = pnlPos;
            _pnlLeft = pnlLeft;
            _TradeProdBC = tradeProdBc;
            _frmMainController = frmMainController;
            // The product panel is painted white, the same colour given to the pager label and to
            // image-mode buttons.
            _pBody.BackColor = Color.White;
        }

        /// <summary>
        /// 初始化界面分类
        /// </summary>
        public void InitpCenterRight1()
        {
            // Mode 1 shows separate big and small rows; any other value pages big categories
            // across both rows.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                InitPageBigAndSmall();
            }
            else
            {
                // InitPageBig sets small_bigID and catname from the first big category, and
                // InitPageSmall reads both, so these two calls must stay in this order.
                InitPageBig();
                InitPageSmall();
            }
        }

        #region 分类到菜品 不使用大类、小类两个按钮
        /// <summary>
        /// Fixed heights of category buttons: 44 pixels for big-category rows and 43 for
        /// small-category rows. Widths come from ProdBtnW.
        /// </summary>
        int ClsBigBtnH = 44; //大类按钮高度
        int ClsSmallBtnH = 43;  //小类按钮高度

        /// <summary>
        /// Set by the two-row builders when the current page has no more categories than fit in the
        /// first row. InitPageBodyDate then hides the second-row container.
        /// </summary>
        bool ishide = false;

        /// <summary>
        /// 初始化大类页面上的按钮
        /// </summary>
        private void InitBtnBigAndSmall()
        {
            // Reset first, so that an earlier one-row page does not keep the second row hidden
            // when this page fills both rows.
            ishide = false;
            // Both rows are cleared because, in this mode, both hold big categories of the current
            // page.
            _pBig.Controls.Clear();
            _pSmall.Controls.Clear();
            int nCurrent = 0;
            int nEndID = 0;
            List<belbebex.wpos.App.DAL.CSPos.Category> pageList = new List<belbebex.wpos.App.DAL.CSPos.Category>();
            // On the last page the slice ends at the total count, so a short last page takes only
            // what is left. For example, 13 categories with 6 per row end page 2 at index 13.
            if (big_pageCurrent == big_pageCount)
            {
                nEndID = big_nMax;
            }
            else
            {
                // In two-row mode one page holds two rows. The first big_pageSize categories go on
                // _pBig and the rest on _pSmall. For example, with a page size of 6, page 2 ends
                // at index 24.
                nEndID = big_pageSize * 2 * big_pageCurrent;
            }
            // The previous arrow gets the ShadeBorder_E images on page 1 and the left-arrow images
            // on later pages. The next arrow, which is _btnSmallD in this mode, gets ShadeBorder_E
            // on the last page.
            if (big_pageCurrent == 1)
            {
                _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
            }
            if (big_pageCurrent == big_pageCount)
            {
                _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
            }
            // The page starts at big_nCurrent, and the loop below advances big_nCurrent once per
            // category, so after drawing it points one past the page. Callers recompute it from
            // the page number before the next draw.
            nCurrent = big_nCurrent;
            // -999 marks "no category on this page", and the click handlers ignore a category with
            // id -999.
            small_bigID = -999;

            // Clamps the end index to the list size, so the loop cannot index past liBig if the
            // computed end exceeds its count.
            if (liBig != null && liBig.Count > 0 && liBig.Count < nEndID)
            {
                nEndID = liBig.Count;
            }

            // The first category on the page becomes the selected one: small_bigID and catname are
            // taken from it, and the product loaders use both next.
            for (int i = nCurrent; i < nEndID; i++)
            {
                if (i == nCurrent)
                {
                    small_bigID = liBig[i].id;
                    catname = liBig[i].catname;
                }
                pageList.Add(liBig[i]);
                big_nCurrent++;
            }
            // When a page fits in one row, ishide makes InitPageBodyDate hide the second-row
            // panel.
            if (pageList != null && pageList.Count > 0 && pageList.Count <= big_pageSize)
            {
                ishide = true;
            }

            // Indexes below big_pageSize go to _pBig at column i; the rest go to _pSmall at column
            // i minus big_pageSize. For example, with 6 per row, index 8 lands in _pSmall at Left
            // 2 * ProdBtnW.
            for (int i = 0; i < pageList.Count; i++)
            {
                if (i < big_pageSize)
                {
                    MetroButton btn = new MetroButton();
                    int nameLength = pageList[i].catname.Trim().Length;

                    if (nameLength > FontCount)
                    {
                        // Long names keep their last FontCount characters behind "**". For
                        // example, a 12-character name shows "**" plus characters 4 to 12.
                        btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = pageList[i].catname;
                    }
                    // Name keeps the full category name even when Text is shortened. The click
                    // handlers copy Name into catname, so lookups use the full name.
                    btn.Name = pageList[i].catname;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    // Only the first button of the page is drawn as selected, white text on the 选中
                    // image, matching the small_bigID chosen above. The others get grey text,
                    // which the mouse-leave handler uses to tell them apart.
                    if (i == 0)
                    {
                        btn.BackgroundImage = Resources.选中;
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackgroundImage = Resources.大类;
                        btn.ForeColor = Color.FromArgb(93, 93, 93);
                    }

                    btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    // Tag carries the Category object itself. BigAndSmallButtonClick casts it back
                    // and returns when the cast gives null.
                    btn.Tag = pageList[i];
                    btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                    btn.Top = 1;
                    // Buttons sit side by side. ProdBtnW is the panel width divided by
                    // big_pageSize, so a full row spans the panel, for example 6 buttons of 200
                    // pixels in a 1200-pixel panel.
                    btn.Left = i * ProdBtnW;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.Click += new EventHandler(this.BigAndSmallButtonClick);
                    // Every category button also reports capture changes to the main controller's
                    // NoVisibleChange, as the product and pager buttons do.
                    btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                    btn.MouseMove += Btn_MouseMove;
                    btn.MouseLeave += Btn_MouseLeve;
                    btn.TabStop = false;
                    // The add runs through Invoke on the thread that owns _pBig and waits for it
                    // to finish, so the panel must already have a window handle when this builder
                    // runs.
                    _pBig.Invoke(new MethodInvoker(delegate
                    {
                        _pBig.SuspendLayout();
                        _pBig.Controls.Add(btn);
                        _pBig.ResumeLayout();
                    }));
                }
                else
                {
                    // Second-row buttons are always drawn unselected. The selected category is
                    // index 0, and index 0 is always placed in the first row.
                    MetroButton btn = new MetroButton();
                    int nameLength = pageList[i].catname.Trim().Length;

                    if (nameLength > FontCount)
                    {
                        btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = pageList[i].catname;
                    }
                    btn.Name = pageList[i].catname;

                    btn.BackgroundImageLayout = ImageLayout.Stretch;


                    btn.BackgroundImage = Resources.大类;
                    btn.ForeColor = Color.FromArgb(93, 93, 93);

                    btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.Tag = pageList[i];
                    btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                    btn.Top = 1;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.Left = (i - big_pageSize) * ProdBtnW;
                    btn.Click += new EventHandler(this.BigAndSmallButtonClick);
                    btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                    btn.MouseMove += Btn_MouseMove;
                    btn.MouseLeave += Btn_MouseLeve;
                    btn.TabStop = false;
                    _pSmall.Invoke(new MethodInvoker(delegate
                    {
                        _pSmall.SuspendLayout();
                        _pSmall.Controls.Add(btn);
                        _pSmall.ResumeLayout();
                    }));
                }
            }

        }

        /// <summary>
        /// Hover shows the 选中 image on any category or small-category button it is attached to. The
        /// sender is cast with as, and the handler is only attached to MetroButtons.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            btn.BackgroundImage = Resources.选中;
        }

        private void Btn_MouseLeve(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            // Only unselected (grey-text) buttons get their normal image back, so the selected one
            // keeps its highlight.
            if (btn.ForeColor == Color.FromArgb(93, 93, 93))
            {
                btn.BackgroundImage = Resources.大类;
            }
        }

        /// <summary>
        /// Same rule as Btn_MouseLeve, for small-category buttons, whose unselected image is 底部
        /// instead of 大类.
        /// </summary>
        private void SmallBtn_MouseLeve(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            if (btn.ForeColor == Color.FromArgb(93, 93, 93))
            {
                btn.BackgroundImage = Resources.底部;
            }
        }

        /// <summary>
        /// 初始化大类分类界面
        /// </summary>
        private void InitPageBigAndSmall()
        {
            //读取大类
            liBig = _TradeProdBC.ReadBig();
            // Entry point for two-row mode. With no big categories, both rows are emptied, liBig
            // becomes null and no product build starts.
            if (liBig.Count > 0)
            {
                // Buttons per row follow the panel width: above 1500 pixels 8, above 900 pixels 6,
                // otherwise 4. For example, a 1200-pixel panel gives 6 buttons and a ProdBtnW of
                // 200.
                int FpCenterRight1Width = _pBig.Width;
                big_pageSize = 4;
                if (FpCenterRight1Width > 1500)
                {
                    big_pageSize = 8;
                }
                else if (FpCenterRight1Width > 900)
                {
                    big_pageSize = 6;
                }
                // ProdBtnW is reused by InitPageSmallDate to size the small-category page, so the
                // big layout must run first.
                ProdBtnW = FpCenterRight1Width / big_pageSize;

                if (liBig != null)
                {
                    //大类总数
                    big_nMax = liBig.Count;
                }
                else
                {
                    big_nMax = 0;
                }
                //大类总页数
                big_pageCount = big_nMax / (big_pageSize * 2);
                // A page covers two rows, so it holds 2 * big_pageSize categories, and a partial
                // page counts as one more. For example, 13 categories at 6 per row give 13 / 12 =
                // 1 with remainder 1, so 2 pages.
                if ((big_nMax % (big_pageSize * 2)) > 0)
                {
                    big_pageCount++;
                }
                // Paging restarts at page 1 and index 0. c_cat_id is the fallback id that
                // InitDateBody reads by when the first big category has no small categories.
                catname = liBig[0].catname;
                c_cat_id = Convert.ToInt32(liBig[0].id);
                big_pageCurrent = 1;
                big_nCurrent = 0;
                // The buttons are drawn before the products because InitBtnBigAndSmall sets
                // small_bigID and catname from the first category of the page, and InitDateBody
                // reads both.
                InitBtnBigAndSmall();
                InitDateBody();
                //修改左翻页,右翻页样式
                _btnBigD.BackgroundImage = Resources.ShadeBorder_E;

                // In this mode _btnBigD and _btnSmallU only receive the ShadeBorder_E images;
                // their click handlers return at once unless the mode is 1.
                _btnBigD.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnBigD.BackgroundImageUp = Resources.ShadeBorder_E;

                _btnSmallU.BackgroundImage = Resources.ShadeBorder_E;

                _btnSmallU.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnSmallU.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                // With no categories, both rows are cleared and liBig is set to null. The product
                // panel is left as it was.
                _pBig.Controls.Clear();
                _pSmall.Controls.Clear();
                liBig = null;
            }
        }
        #endregion


        #region 大类分类功能方法（大类为第一级分类）
        //大类分类界面初始化
        private void InitPageBig()
        {
            //读取大类
            liBig = _TradeProdBC.ReadBig();
            // Entry point for mode 1. With categories, it draws the first page and selects the
            // first big category; without any, the big row is cleared and liBig is set to null.
            if (liBig.Count > 0)
            {
                InitPageBigDate();
                // These repeat the selection InitBtnBig already made for page 1 and also record
                // big_OldID, so a later click on the same category does not reload its small
                // categories.
                small_bigID = Convert.ToInt32(liBig[0].id);
                catname = liBig[0].catname;
                big_OldID = Convert.ToInt32(liBig[0].id);
            }
            else
            {
                _pBig.Controls.Clear();
                liBig = null;
            }
        }
        //初始化界面的大类按钮
        private void InitPageBigDate()
        {
            // Same width thresholds as the two-row layout but one row per page: more than 1500
            // pixels gives 8 buttons, more than 900 gives 6, otherwise 4.
            int FpCenterRight1Width=_pBig.Width;
            big_pageSize = 4;
            if (FpCenterRight1Width > 1500)
            {
                big_pageSize = 8;
            }
            else if (FpCenterRight1Width > 900)
            {
                big_pageSize = 6;
            }
            else
            {
                big_pageSize = 4;
            }
            
            ProdBtnW = FpCenterRight1Width / big_pageSize;

            if (liBig != null)
            {
                //大类总数
                big_nMax = liBig.Count;
            }
            else
            {
                big_nMax = 0;
            }
            //大类总页数
            big_pageCount = big_nMax / (big_pageSize);
            // One row per page, and a remainder adds a page. For example, 10 categories at 4 per
            // page give 10 / 4 = 2 with remainder 2, so 3 pages.
            if ((big_nMax % (big_pageSize)) > 0)
            {
                big_pageCount++;
            }
            big_pageCurrent = 1;
            big_nCurrent = 0;
            // InitBtnBig draws page 1 and selects its first category, and then the arrows are
            // styled for that page.
            InitBtnBig();
            //修改左翻页,右翻页样式
            if (big_pageCurrent == 1)
            {
                _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
            }
            // The next arrow is given ShadeBorder_E only when page 1 is also the last page;
            // otherwise it keeps the images it already had.
            if (big_pageCurrent == big_pageCount)
            {
                _btnBigD.BackgroundImage = Resources.ShadeBorder_E;

                _btnBigD.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnBigD.BackgroundImageUp = Resources.ShadeBorder_E;
            }
        }

        /// <summary>
        /// 初始化大类页面上的按钮
        /// </summary>
        private void InitBtnBig()
        {
            // One-row builder for mode 1. It puts the slice for big_pageCurrent into _pBig only.
            _pBig.Controls.Clear();
            int nCurrent = 0;
            int nEndID = 0;
            List<belbebex.wpos.App.DAL.CSPos.Category> pageList = new List<belbebex.wpos.App.DAL.CSPos.Category>();
            // Slice end: the total count on the last page, otherwise page size times page. For
            // example, at 4 per page, page 2 of 3 covers indexes 4 to 7.
            if (big_pageCurrent == big_pageCount)
            {
                nEndID = big_nMax;
            }
            else
            {
                nEndID = big_pageSize * big_pageCurrent;
            }
            nCurrent = big_nCurrent;
            // small_bigID stays -999 if the slice is empty, which the click handlers treat as no
            // category.
            small_bigID = -999;
            for (int i = nCurrent; i < nEndID; i++)
            {
                if (i == nCurrent)
                {
                    small_bigID = liBig[i].id;
                    catname = liBig[i].catname;
                }
                pageList.Add(liBig[i]);
                big_nCurrent++;
            }
            // All buttons of the page share the first row, and the first is drawn as selected.
            for (int i = 0; i < pageList.Count; i++)
            {
                MetroButton btn = new MetroButton();
                int nameLength = pageList[i].catname.Trim().Length;

                if (nameLength > FontCount)
                {
                    btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                }
                else
                {
                    btn.Text = pageList[i].catname;
                }
                // Name holds the full name that BigButtonClick copies into catname.
                btn.Name = pageList[i].catname;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                if (i == 0)
                {
                    btn.BackgroundImage = Resources.选中;
                    btn.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    btn.BackgroundImage = Resources.大类;
                    btn.ForeColor = Color.FromArgb(93, 93, 93);
                }


                btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                btn.Tag = pageList[i];
                btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                btn.Top = 1;
                btn.Left = i * ProdBtnW;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                // Mode 1 buttons use BigButtonClick, which reloads the small-category row; two-row
                // buttons use BigAndSmallButtonClick instead.
                btn.Click += new EventHandler(this.BigButtonClick);
                btn.MouseMove += Btn_MouseMove;
                btn.MouseLeave += Btn_MouseLeve;
                btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                btn.TabStop = false;
                _pBig.Invoke(new MethodInvoker(delegate
                {
                    _pBig.SuspendLayout();
                    _pBig.Controls.Add(btn);
                    _pBig.ResumeLayout();
                }));
            }
        }

        /// <summary>
        ///    切换菜单 (点击大类按钮)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigAndSmallButtonClick(object sender, EventArgs e)
        {
            // Click handler for two-row mode. The sender is cast with as and used at once in the
            // log line, so the handler expects a MetroButton.
            MetroButton btn = sender as MetroButton;
            WXLog.Debug("点击了【" + btn.Text + "】分类按钮");
            try
            {
                // A click while any product build thread is alive is dropped without changing the
                // selection.
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }
                // Dead threads are pruned only after confirming that none are running.
                _threads.RemoveAll((Thread v) => !v.IsAlive);

                DAL.CSPos.Category cat = btn.Tag as DAL.CSPos.Category;
                // A missing Category or the -999 id ends the click with nothing changed.
                if (cat == null || Convert.ToInt32(cat.id.ToString()) == -999)
                {
                    return;
                }
                // Both rows are reset because, in this mode, the previously selected big category
                // may be in either row.
                foreach (var item in _pBig.Controls)
                {
                    if (item is MetroButton)
                    {
                        MetroButton b = item as MetroButton;
                        b.BackgroundImage = Resources.大类;
                        b.BackColor = Color.FromArgb(233, 233, 233);
                        b.ForeColor = Color.FromArgb(93, 93, 93);
                    }
                }
                foreach (var item in _pSmall.Controls)
                {
                    if (item is MetroButton)
                    {
                        MetroButton b = item as MetroButton;
                        b.BackgroundImage = Resources.大类;
                        b.BackColor = Color.FromArgb(233, 233, 233);
                        b.ForeColor = Color.FromArgb(93, 93, 93);
                    }
                }

                btn.ForeColor = Color.White;
                btn.BackgroundImage = Resources.选中;
                // The clicked category becomes the selection: its id goes to small_bigID and the
                // full name from Name goes to catname.
                small_bigID = cat.id;
                catname = btn.Name;
                _pBody.Controls.Clear();
                // In two-row mode, the products of every small category under the clicked big
                // category are shown together. With no small categories, products are read by the
                // big category id.
                liSmall = _TradeProdBC.ReadSmall(catname, small_bigID);//读取下级菜单
                List<GoodTemp> tempBody = new List<GoodTemp>();
                if (liSmall.Count > 0)
                {
                    foreach (DAL.CSPos.Category cats in liSmall)
                    {
                        // c_cat_id is overwritten on each pass, so after the loop it holds the
                        // last small category's id.
                        c_cat_id = Convert.ToInt32(cats.id);
                        tempBody.AddRange(_TradeProdBC.ReadBody(c_cat_id, catname));//读取菜品
                    }
                    // The merged list replaces liBody. An empty merge sets liBody to null and
                    // starts no build thread, so the panel stays cleared.
                    liBody = tempBody;
                    if (liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        liBody = null;
                    }
                    liSmall = null;

                }
                else
                {
                    // With no small categories, the big category id serves as c_cat_id.
                    // InitDateBody reads small categories again and, if that read also returns
                    // none, reads products by this id.
                    c_cat_id = small_bigID;
                    InitDateBody();
                    liSmall = null;
                }

            }
            catch (Exception se)
            {
                // Any failure is logged with the button text. Selection colours that were already
                // changed are left as they are.
                WXLog.Error("菜品选择点击【" + btn.Text + "】按钮异常", se);
            }
        }

        /// <summary>
        /// Running build threads are aborted before the body is rebuilt.
        /// </summary>
        public void RefeshBodyData()
        {
            foreach (Thread t in _threads)
            {
                if (t.IsAlive)
                {
                    // Running builds are stopped with Thread.Abort. The aborted threads remain in
                    // _threads until a category click prunes dead entries.
                    t.Abort();
                }
            }
            // The body is reloaded for the current selection (catname, small_bigID, c_cat_id)
            // without redrawing the category rows.
            InitPageBody();
        }

        /// <summary>
        /// 更新类
        /// </summary>
        public void RefeshCatData()
        {
            // Any running build is aborted first. The category rows are then rebuilt from the data
            // source with the same mode split as InitpCenterRight1, which also reloads the
            // products.
            foreach (Thread t in _threads)
            {
                if (t.IsAlive)
                {
                    t.Abort();
                }
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                InitPageBigAndSmall();
            }
            else
            {
                InitPageBig();
                InitPageSmall();
            }

        }

        /// <summary>
        /// Fills a package item with its default contents. For each package group it loads the
        /// group's options and their goods records, and it skips options whose goods record is not
        /// found.
        /// </summary>
        private void GetPackage(GoodTemp goodTemp, List<DAL.CSPos.PackageGroup> packageList)
        {
            List<GoodTemp> temps = new List<GoodTemp>();//套餐菜品集合
            // Collects the names of the default items after a fixed prefix, each followed by '；'.
            // For example, two defaults A and B give the prefix plus 'A；B；'.
            string packageName = "已选商品：";
            foreach (var package in packageList)//遍历每一个组
            {
                List<DAL.CSPos.PackageGroupGoods> packageGroupGoodses = _TradeProdBC.GetPackageGroupGoodses(package.id);//获取每一个组下的所有选项
                foreach (var item in packageGroupGoodses)//遍历每一个选项
                {
                    DAL.CSPos.Goods goods = _TradeProdBC.GetGoods(item.goodsid);//获取每个选项商品的记录
                    if (goods != null)
                    {
                        // Each option becomes its own GoodTemp built from the goods record, with
                        // the unit name copied from that record.
                        GoodTemp goodtemp = new GoodTemp(goods);
                        if (!string.IsNullOrEmpty(goodtemp.StandardName))
                        {
                            // The standard name is appended in brackets unless it is "0".
                            goodtemp.ProdName = (string.IsNullOrEmpty(goodtemp.StandardName) || (!string.IsNullOrEmpty(goodtemp.StandardName) && goodtemp.StandardName.Equals("0"))) ? goodtemp.ProdName : goods.goodsname + "(" + goodtemp.StandardName + ")";
                        }
                        goodtemp.UnitName = goods.goodsunitname;
                        goodtemp.CodeId = package.id;//为套餐做关联的
                        // Only groups with quantityrequired 0 are added automatically. Groups with
                        // a required choice are left to the choice dialog.
                        if (package.quantityrequired == 0)//无必需的话就是默认的
                        {
                            packageName = packageName + goods.goodsname + "；";
                            // The option's configured quantity becomes the item amount.
                            goodtemp.Amount = (decimal)item.quantity;
                            temps.Add(goodtemp);
                        }
                    }
                }
            }
            // The notice and the list are replaced even when no group had defaults. In that case
            // the list is empty and the price loop below changes nothing.
            goodTemp.PackageNotice = packageName;
            goodTemp.GoodTempsList = temps;

            foreach (var item in goodTemp.GoodTempsList)
            {
                // The package price grows by each default item's AddPrice. For example, 30.00 plus
                // items adding 2.00 and 0.00 gives 32.00.
                goodTemp.SalePrice = goodTemp.SalePrice + item.AddPrice;
            }
        }

        /// <summary>
        /// Returns true as soon as one group has a nonzero quantityrequired. An empty group list
        /// gives false.
        /// </summary>
        private bool IsChoosePackage(List<DAL.CSPos.PackageGroup> packageList)
        {
            foreach (var package in packageList)
            {
                if (package.quantityrequired != 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 小分类分类方法
        /// </summary>
        private void InitPageSmall()
        {
            // Uses the catname left by InitPageBig, together with the small_bigID it set.
            InitDateSmall(catname);
        }

        /// <summary>
        /// 初始化菜品分类页面
        /// </summary>
        /// <param name="bigCatName"></param>
        private void InitDateSmall(string bigCatName="")
        {
            // Small-category loader for mode 1. The products of the previous selection are cleared
            // first.
            _pBody.Controls.Clear();//清空当前页面的菜品显示界面
            //读取菜品小分类
            liSmall = _TradeProdBC.ReadSmall(bigCatName, small_bigID);
            if (liSmall.Count > 0)
            {
                InitPageSmallDate();
                // On page 1 this is the same id InitBtnSmall already chose: the first small
                // category.
                c_cat_id = Convert.ToInt32(liSmall[0].id);//记录第一个小分类的ID
                //读取菜品信息并写到菜品显示界面
                InitDateBody();
                // The loaded id is remembered, so clicking the same small category again does not
                // reload the products.
                c_cat_id_Old = c_cat_id;
            }
            else
            {
                // With no small categories, the second row is emptied and products are read by the
                // big category id directly. The empty liSmall makes InitPageBodyDate hide the
                // second row in mode 1.
                _pSmall.Controls.Clear();
                c_cat_id = small_bigID;
                InitDateBody();
                liSmall = null;
            }
        }

        /// <summary>
        /// 初始化小分类页面分类功能
        /// </summary>
        private void InitPageSmallDate()
        {
            // The small page size reuses ProdBtnW from the big layout, so small buttons are as
            // wide as big ones. For example, a 1200-pixel row with a ProdBtnW of 200 holds 6 small
            // categories.
            int FpCenterRight2Width=_pSmall.Width;
            small_pageSize = FpCenterRight2Width  /  ProdBtnW;
            if (liSmall != null)
            {
                small_nMax = liSmall.Count;
            }
            else
            {
                small_nMax = 0;
            }
            // A small_pageSize of 0 (panel narrower than one button) would make this division
            // throw.
            small_pageCount = small_nMax / small_pageSize;
            // A remainder adds a page. For example, 7 small categories at 6 per page give 2 pages.
            if ((small_nMax % (small_pageSize)) > 0)
            {
                small_pageCount++;
            }
            // Small paging restarts at page 1 whenever a big category is loaded.
            small_pageCurrent = 1;
            small_nCurrent = 0;

            // The page was reset to 1 just above, so the first branch is the one taken here and
            // the previous arrow gets ShadeBorder_E.
            if (small_pageCurrent == 1)
            {
                _btnSmallU.BackgroundImage = Resources.ShadeBorder_E;

                _btnSmallU.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnSmallU.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                _btnSmallU.BackgroundImage = Resources.左滑剪头normal;
                _btnSmallU.BackgroundImageDown = Resources.左滑剪头down;
                _btnSmallU.BackgroundImageUp = Resources.左滑剪头normal;
            }
            // The next arrow gets ShadeBorder_E when everything fits on one page, and the
            // right-arrow images otherwise.
            if (small_pageCurrent == small_pageCount)
            {
                _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
            }
            else
            {
                _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
            }
            // The buttons are drawn after the counters are set because InitBtnSmall slices liSmall
            // by small_nCurrent and small_pageCurrent.
            InitBtnSmall();
        }


        /// <summary>
        /// 翻页时重新生成大类按钮（大类、小类两行显示）
        /// </summary>
        private void InitBigAndSmallBtn()
        {
            // Page-turn builder for two-row mode. It draws the same way as InitBtnBigAndSmall, but
            // it leaves arrow styling to the caller and also sets c_cat_id.
            ishide = false;
            _pBig.Controls.Clear();
            _pSmall.Controls.Clear();
            int nCurrent = 0;
            int nEndID = 0;
            List<belbebex.wpos.App.DAL.CSPos.Category> pageList = new List<belbebex.wpos.App.DAL.CSPos.Category>();
            // Slice end: the total count on the last page, otherwise 2 * big_pageSize * page. For
            // example, with 6 per row, page 2 of 3 ends at index 24.
            if (big_pageCurrent == big_pageCount)
            {
                nEndID = big_nMax;
            }
            else
            {
                nEndID = big_pageSize * 2 * big_pageCurrent;
            }
            // Starts at the big_nCurrent set by the caller, and the loop then advances it past the
            // page.
            nCurrent = big_nCurrent;
            small_bigID = -999;
            for (int i = nCurrent; i < nEndID; i++)
            {
                if (i == nCurrent)
                {
                    small_bigID = liBig[i].id;
                    catname = liBig[i].catname;
                }
                pageList.Add(liBig[i]);
                big_nCurrent++;
            }

            // A page of at most big_pageSize categories fits in the first row, so ishide asks
            // InitPageBodyDate to hide the second row.
            if (pageList != null && pageList.Count > 0 && pageList.Count <= big_pageSize)
            {
                ishide = true;

            }

            for (int i = 0; i < pageList.Count; i++)
            {
                if (i < big_pageSize)
                {
                    MetroButton btn = new MetroButton();
                    int nameLength = pageList[i].catname.Trim().Length;

                    if (nameLength > FontCount)
                    {
                        btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = pageList[i].catname;
                    }
                    btn.Name = pageList[i].catname;

                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    if (i == 0)
                    {
                        btn.BackgroundImage = Resources.选中;
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                        // The first button's category becomes catname and c_cat_id as well as
                        // small_bigID, so the product reload that follows in the caller reads this
                        // category.
                        catname = pageList[0].catname;
                        c_cat_id = Convert.ToInt32(pageList[0].id);//记录当前选中大类的ID
                    }
                    else
                    {
                        btn.BackgroundImage = Resources.大类;
                        btn.ForeColor = Color.FromArgb(93, 93, 93);
                    }

                    btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.Tag = pageList[i];
                    btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                    btn.Top = 1;
                    btn.Left = i * ProdBtnW;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.Click += new EventHandler(this.BigAndSmallButtonClick);
                    btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                    btn.MouseMove += Btn_MouseMove;
                    btn.MouseLeave += Btn_MouseLeve;
                    btn.TabStop = false;

                    _pBig.Invoke(new MethodInvoker(delegate
                    {
                        _pBig.SuspendLayout();
                        _pBig.Controls.Add(btn);
                        _pBig.ResumeLayout();
                    }));
                }
                else
                {
                    MetroButton btn = new MetroButton();
                    int nameLength = pageList[i].catname.Trim().Length;

                    if (nameLength > FontCount)
                    {
                        btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = pageList[i].catname;
                    }
                    btn.Name = pageList[i].catname;

                    btn.BackgroundImageLayout = ImageLayout.Stretch;


                    btn.BackgroundImage = Resources.大类;
                    btn.ForeColor = Color.FromArgb(93, 93, 93);

                    btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.Tag = pageList[i];
                    btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                    btn.Top = 1;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    // Second-row buttons start again at column 0 of _pSmall.
                    btn.Left = (i - big_pageSize) * ProdBtnW;
                    btn.Click += new EventHandler(this.BigAndSmallButtonClick);
                    btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                    btn.MouseMove += Btn_MouseMove;
                    btn.MouseLeave += Btn_MouseLeve;
                    btn.TabStop = false;

                    _pSmall.Invoke(new MethodInvoker(delegate
                    {
                        _pSmall.SuspendLayout();
                        _pSmall.Controls.Add(btn);
                        _pSmall.ResumeLayout();
                    }));
                }
            }

        }

        /// <summary>
        /// 初始化小分类页面上的小类按钮
        /// </summary>
        private void InitBtnSmall()
        {
            // Small-category builder for mode 1. It draws the slice for small_pageCurrent into
            // _pSmall.
            _pSmall.Controls.Clear();
            int nCurrent = 0;
            int nEndID = 0;
            List<belbebex.wpos.App.DAL.CSPos.Category> pageList = new List<belbebex.wpos.App.DAL.CSPos.Category>();
            // Slice end: small_nMax on the last page, otherwise page size times page. For example,
            // 7 small categories at 6 per page put only index 6 on page 2.
            if (small_pageCurrent == small_pageCount)
            {
                nEndID = small_nMax;
            }
            else
            {
                nEndID = small_pageSize * small_pageCurrent;
            }
            nCurrent = small_nCurrent;
            // c_cat_id stays -999 when the page is empty; otherwise it becomes the first small
            // category on the page.
            c_cat_id = -999;
            for (int i = nCurrent; i < nEndID; i++)
            {
                pageList.Add(liSmall[i]);
                if (i == nCurrent)
                {
                    c_cat_id = liSmall[i].id;
                }
                small_nCurrent++;
            }

            for (int i = 0; i < pageList.Count; i++)
            {
                MetroButton btn = new MetroButton();
                int nameLength = pageList[i].catname.Trim().Length;

                if (nameLength > FontCount)
                {
                    btn.Text = "**" + pageList[i].catname.Trim().Substring(nameLength - FontCount, FontCount);
                }
                else
                {
                    btn.Text = pageList[i].catname;
                }
                // Name and Tag both hold the category id as a string; SmallButtonClick parses Tag
                // back to an int.
                btn.Name = pageList[i].id.ToString();
                btn.Tag = pageList[i].id.ToString();
                // Small buttons use the big-row width ProdBtnW and the small height of 43 pixels.
                btn.Size = new Size(ProdBtnW, ClsSmallBtnH);
                btn.Top = 1;
                btn.Left = i * ProdBtnW;

                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;

                btn.FontSize = MetroFramework.MetroButtonSize.Px22;
                btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                // The first small category on the page is drawn as selected, with the orange back
                // colour, matching the c_cat_id set above.
                if (i == 0)
                {

                    btn.BackgroundImage = Resources.选中;
                    btn.BackColor = Color.FromArgb(228, 108, 10);
                    btn.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    btn.BackgroundImage = Resources.底部;
                    btn.BackColor = Color.FromArgb(233, 233, 233);
                    btn.ForeColor = Color.FromArgb(93, 93, 93);
                }
                btn.MouseMove += Btn_MouseMove;
                // Leaving a small button restores 底部 rather than the big-category image.
                btn.MouseLeave += SmallBtn_MouseLeve;
                btn.Click += new EventHandler(this.SmallButtonClick);
                btn.MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                btn.TabStop = false;
                _pSmall.Invoke(new MethodInvoker(delegate
                {
                    _pSmall.SuspendLayout();
                    _pSmall.Controls.Add(btn);
                    _pSmall.ResumeLayout();
                }));
            }

        }

        private void btnSmallU_Click(object sender, EventArgs e)
        {
            // This button pages small categories only in mode 1. In the other mode btnSmallD acts
            // as "next" for the two-row big categories.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                return;
            }
            // NoVisibleChange runs before both guards, so it is called even when the click is then
            // ignored.
            _frmMainController.NoVisibleChange();
            // HaveInit blocks a second page click while one is being handled. The finally block
            // always clears it, including on the early returns.
            if (HaveInit)
            {
                return;
            }
            try
            {
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }
                HaveInit = true;
                // Turning back from page 1 resets the page to 1 and the index to 0, and redraws
                // nothing.
                small_pageCurrent--;
                if (small_pageCurrent <= 0)
                {
                    small_nCurrent = 0;
                    small_pageCurrent = 1;
                    return;
                }
                // The slice start is recomputed from the page number. For example, with 6 per
                // page, page 2 starts at index 6.
                small_nCurrent = small_pageSize * (small_pageCurrent - 1);

                if (small_pageCurrent == 1)
                {
                    _btnSmallU.BackgroundImage = Resources.ShadeBorder_E;

                    _btnSmallU.BackgroundImageDown = Resources.ShadeBorder_E;
                    _btnSmallU.BackgroundImageUp = Resources.ShadeBorder_E;
                }
                else
                {
                    _btnSmallU.BackgroundImage = Resources.左滑剪头normal;
                    _btnSmallU.BackgroundImageDown = Resources.左滑剪头down;
                    _btnSmallU.BackgroundImageUp = Resources.左滑剪头normal;
                }
                if (small_pageCurrent == small_pageCount)
                {
                    _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                    _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                    _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
                }
                else
                {
                    _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                    _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                    _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
                }
                // Redrawing selects the first small category of the new page in c_cat_id.
                InitBtnSmall();
                // The body is reloaded only when the first small category of the new page differs
                // from the last one loaded.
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

        private void btnSmallD_Click(object sender, EventArgs e)
        {

            // Unlike btnSmallU_Click, this handler acts in both modes, so the guards run first and
            // the mode is checked inside.
            _frmMainController.NoVisibleChange();
            if (HaveInit)
            {
                return;
            }
            try
            {
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }

                HaveInit = true;
                // In two-row mode this button pages the big categories and reloads products for
                // the first category on the new page.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
                {
                    big_pageCurrent++;
                    if (big_pageCurrent > big_pageCount)
                    {
                        // Past the last page, the index and page are clamped back and nothing is
                        // redrawn.
                        big_nCurrent = big_pageSize * 2 * (big_pageCount - 1);
                        big_pageCurrent = big_pageCount;
                        return;
                    }
                    // Two rows per page: with 6 per row, page 3 starts at index 24.
                    big_nCurrent = big_pageSize * 2 * (big_pageCurrent - 1);

                    //修改左翻页,右翻页样式
                    if (big_pageCurrent == 1)
                    {
                        _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                        _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                        _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                        _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
                    }
                    // In two-row mode the next arrow is _btnSmallD itself, so its own images are
                    // updated here.
                    if (big_pageCurrent == big_pageCount)
                    {
                        _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                        _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                        _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                        _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
                    }

                    // Redrawing sets small_bigID, catname and c_cat_id from the first category on
                    // the new page.
                    InitBigAndSmallBtn();


                    // The products of that first category are loaded the same way
                    // BigAndSmallButtonClick loads them: merged across its small categories, or
                    // read by the big id when it has none.
                    _pBody.Controls.Clear();//清空当前页面的菜品显示界面
                    //读取菜品小分类
                    liSmall = _TradeProdBC.ReadSmall(catname, small_bigID);
                    List<GoodTemp> tempBody = new List<GoodTemp>();
                    if (liSmall.Count > 0)
                    {
                        foreach (DAL.CSPos.Category cats in liSmall)
                        {
                            c_cat_id = Convert.ToInt32(cats.id);
                            tempBody.AddRange(_TradeProdBC.ReadBody(c_cat_id, catname));//读取菜品
                        }
                        liBody = tempBody;
                        if (liBody.Count > 0)
                        {
                            InitPageBodyDate();
                        }
                        else
                        {
                            liBody = null;
                        }
                        liSmall = null;

                    }
                    else
                    {
                        c_cat_id = small_bigID;
                        InitDateBody();
                        liSmall = null;
                    }
                }
                else
                {
                    // In mode 1 this arrow pages small categories.
                    small_pageCurrent++;
                    if (small_pageCurrent > small_pageCount)
                    {
                        // Past the last page, the start index and page are set back to the last
                        // page and nothing is redrawn.
                        small_nCurrent = small_pageSize * (small_pageCount - 1);
                        small_pageCurrent = small_pageCount;
                        return;
                    }
                    // The slice start comes from the page number. For example, page 3 at 6 per
                    // page starts at index 12.
                    small_nCurrent = small_pageSize * (small_pageCurrent - 1);

                    if (small_pageCurrent == 1)
                    {
                        _btnSmallU.BackgroundImage = Resources.ShadeBorder_E;

                        _btnSmallU.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnSmallU.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnSmallU.BackgroundImage = Resources.左滑剪头normal;
                        _btnSmallU.BackgroundImageDown = Resources.左滑剪头down;
                        _btnSmallU.BackgroundImageUp = Resources.左滑剪头normal;
                    }
                    if (small_pageCurrent == small_pageCount)
                    {
                        _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                        _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                        _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                        _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
                    }
                    InitBtnSmall();
                    // Products reload only when the new page's first small category differs from
                    // the loaded one.
                    if (c_cat_id_Old != c_cat_id)
                    {
                        InitDateBody();
                        c_cat_id_Old = c_cat_id;
                    }
                }
            }
            finally
            {
                HaveInit = false;
            }

        }

        private void SmallButtonClick(object sender, EventArgs e)
        {
            // Small-category click in mode 1. c_cat_id takes the clicked id before the thread
            // check, so it holds that id even when the click returns early while a build runs.
            _frmMainController.NoVisibleChange();
            MetroButton btn = sender as MetroButton;
            // Small-category buttons carry the category id as a string in Tag.
            c_cat_id = Convert.ToInt32(btn.Tag.ToString());
            foreach (Thread t in _threads)
            {
                if (t.IsAlive)
                {
                    return;
                }
            }
            // Every sibling button is reset before the clicked one is marked selected.
            foreach (var item in btn.Parent.Controls)
            {
                if (item is MetroButton)
                {
                    MetroButton b = item as MetroButton;
                    b.BackgroundImage = Resources.底部;
                    b.BackColor = Color.FromArgb(233, 233, 233);
                    b.ForeColor = Color.FromArgb(93, 93, 93);
                }
            }
            btn.BackColor = Color.FromArgb(228, 108, 10);

            btn.ForeColor = Color.White;

            btn.BackgroundImage = Resources.选中;
            // A click on the already loaded small category changes only the colours.
            if (c_cat_id_Old != c_cat_id)
            {
                InitDateBody();
                c_cat_id_Old = c_cat_id;
            }


        }

        /// <summary>
        /// 初始化菜品显示界面
        /// </summary>
        private void InitPageBody()
        {
            // Wrapper used by RefeshBodyData. It loads the body for the current selection.
            InitDateBody();
        }

        /// <summary>
        /// 初始化菜品显示界面
        /// </summary>
        private void InitDateBody()
        {
            // Loads products for the current selection and starts their build. The old buttons are
            // cleared first, whatever the result.
            _pBody.Controls.Clear();//清空当前页面的菜品显示界面
            //读取菜品小分类
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                liSmall = _TradeProdBC.ReadSmall(catname, small_bigID);
                List<GoodTemp> tempBody = new List<GoodTemp>();
                if (liSmall.Count > 0)
                {
                    foreach (DAL.CSPos.Category cats in liSmall)
                    {
                        // Products are read per small category and appended in the order ReadSmall
                        // returned them.
                        c_cat_id = Convert.ToInt32(cats.id);
                        tempBody.AddRange(_TradeProdBC.ReadBody(c_cat_id, catname));//读取菜品
                    }
                    liBody = tempBody;
                    if (liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        liBody = null;
                    }
                    // liSmall is emptied after the merge, so in two-row mode it does not hold a
                    // list between clicks.
                    liSmall = null;
                }
                else
                {
                    //读取菜品信息
                    liBody = _TradeProdBC.ReadBody(c_cat_id, catname);
                    if (liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        // An empty result leaves liBody null and starts no build.
                        liBody = null;
                    }
                }
            }
            else
            {
                //读取菜品信息
                liBody = _TradeProdBC.ReadBody(c_cat_id, catname);
                if (liBody.Count > 0)
                {
                    InitPageBodyDate();
                }
                else
                {
                    liBody = null;
                }
            }

        }

        /// <summary>
        /// 初始化产品显示界面
        /// </summary>
        private void InitPageBodyDate()
        {
            // The second-row panel is hidden in mode 1 when there are no small categories, and in
            // two-row mode when a page fits in one row.
            if ((liSmall == null || liSmall.Count == 0) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
            {
                _pSmallCls.Visible = false;
            }
            else if (ishide)
            {
                _pSmallCls.Visible = false;
            }
            else
            {
                _pSmallCls.Visible = true;
            }

            // Columns follow the panel width: above 1500 pixels 9, above 950 pixels 7, otherwise
            // 4, or 3 when the panel is taller than wide. For example, an 800 x 1000 panel gives 3
            // columns.
            int FpCenterRightWidth=_pBody.Width;
            int FpCenterRightHeight=_pBody.Height;
            int bodyWCount = 4;
            if (FpCenterRightWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (FpCenterRightWidth > 950)
            {
                bodyWCount = 7;
                // isLowResolution is set only here. Row spacing then uses BodyBtnW - 7.
                isLowResolution = true;
            }
            else
            {
                if (FpCenterRightHeight > FpCenterRightWidth)
                {
                    bodyWCount = 3;
                }
                if (_pSmallCls.Visible)
                {
                    // On narrow layouts, 20 pixels are reserved when the small-category panel
                    // shows.
                    FpCenterRightHeight = FpCenterRightHeight - 20;
                }
            }

            // Column width, from which every product button is sized and placed. For example, 1200
            // / 7 = 171 pixels.
            BodyBtnW = FpCenterRightWidth / bodyWCount;

            int bodyHCount = 0;
            if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                // Text-only buttons are half as tall as they are wide, so twice the height fits
                // per column width. For example, a 1200x600 panel gives 7 columns, BodyBtnW 171,
                // and (1200-16)/171 = 6 rows, for a page size of 42.
                bodyHCount = (FpCenterRightHeight * 2 - 16) / BodyBtnW;
                TextSpaceW = 5;
                TextSpaceH = 7;
            }
            else
            {
                // Image buttons are square, so the row count is height divided by width. For
                // example, a 1200 x 600 panel gives 7 columns of 171 pixels and 600 / 171 = 3
                // rows, for a page size of 21.
                bodyHCount = (FpCenterRightHeight) / BodyBtnW;
            }

            // Page size is columns times rows. When this is 0, the division below throws.
            body_pageSize = bodyWCount * bodyHCount;
            if (liBody != null)
            {
                body_nMax = liBody.Count;
            }
            else
            {
                body_nMax = 0;
            }
            // A remainder adds a page. For example, 50 products with a page size of 42 give 2
            // pages.
            body_pageCount = body_nMax / body_pageSize;
            if ((body_nMax % (body_pageSize)) > 0)
            {
                body_pageCount++;
            }
            // Each new product list starts on page 1.
            body_pageCurrent = 1;
            body_nCurrent = 0;
            // Buttons are built on a background thread and every control is added through Invoke.
            // While this thread is alive, the category, paging and refresh handlers return early
            // because they check _threads first.
            Thread t = new Thread(new ThreadStart(() => InitBtnbody(bodyWCount, bodyHCount)));
            // The thread is recorded so the handlers can check IsAlive. Only the category click
            // handlers prune finished threads, so product page turns keep adding entries until
            // then.
            _threads.Add(t);
            // A background thread does not keep the process running on exit.
            t.IsBackground = true;
            t.Start();
        }

        //初始化菜品页面上的产品按钮
        private void InitBtnbody(int bodyWCount, int bodyHCount)
        {

            // Runs on a worker thread. It takes the page slice from liBody, creates one button per
            // product row by row, and puts the pager in the first free row when there is more than
            // one page.
            int i = 0;
            int j = 0;
            int nCurrent = 0;
            int nEndID = 0;
            List<GoodTemp> pageList = new List<GoodTemp>();
            // Slice end: body_nMax on the last page, otherwise page size times page.
            if (body_pageCurrent == body_pageCount)
            {
                nEndID = body_nMax;
            }
            else
            {
                nEndID = body_pageSize * body_pageCurrent;
            }
            nCurrent = body_nCurrent;
            // Takes the slice from nCurrent to nEndID. For example, with body_pageSize 42 on page
            // 2 of 3, it takes items 42 to 83. The paging handlers recompute body_nCurrent before
            // each rebuild, so the sum written on the next line is not read again on that path.
            pageList = liBody.Skip(nCurrent).Take(nEndID - nCurrent).ToList();
            body_nCurrent = body_nCurrent + nEndID;

            // Height of the pager buttons, and also their distance up from the panel's bottom
            // edge.
            int nowloc = 50;

            // Index of the next product in pageList. It advances only after a product button is
            // added.
            int k = 0;

            // One extra row and column give the pager buttons a slot after the last full row of
            // products.
            MetroButton[,] btnG = new MetroButton[bodyHCount + 1, bodyWCount + 1];
            MetroLabel[,] btnGLb = new MetroLabel[bodyHCount + 1, bodyWCount + 1];


            // Becomes 1 once the pager is placed, so the outer loop stops at the start of the next
            // row.
            int isbreak = 0;
            // The outer loop allows one row more than bodyHCount. On a full page the products end
            // at the start of that extra row, and the pager goes there.
            for (i = 0; i < bodyHCount + 1; i++)
            {
                // The products ran out exactly at the start of a row. With one page the grid
                // simply ends; otherwise the pager is added unless it already was.
                if (k == pageList.Count)
                {
                    if (body_pageCount == 1 || isbreak != 0)
                    {
                        break;
                    }
                    else
                    {
                        // The pager uses columns bodyWCount-3 to bodyWCount-1. The smallest column
                        // count chosen is 3, so these indexes stay at 0 or above.
                        btnG[i, bodyWCount - 2] = new MetroButton();
                        btnG[i, bodyWCount - 2].Name = "向左翻页";
                        btnG[i, bodyWCount - 2].Tag = "向左翻页";
                        btnG[i, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, nowloc);
                        // Pager positions depend only on the panel size, not on row i: previous at
                        // width - 2 * BodyBtnW - 62, the label at width - BodyBtnW - 62, and next
                        // at width - BodyBtnW - 2, all 50 pixels above the bottom. For example,
                        // with width 1200 and BodyBtnW 171 these are 796, 967 and 1027.
                        btnG[i, bodyWCount - 2].Location = new Point(_pBody.Size.Width - 2 * BodyBtnW - 62, _pBody.Height - nowloc);
                        btnG[i, bodyWCount - 2].Text = "上一页";
                        btnG[i, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Px22;
                        btnG[i, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[i, bodyWCount - 2].Click += new EventHandler(this.btnBodyU_Click);
                        btnG[i, bodyWCount - 2].MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                        btnG[i, bodyWCount - 2].TabStop = false;
                        btnG[i, bodyWCount - 2].UseCustomBackColor = true;
                        btnG[i, bodyWCount - 2].UseCustomForeColor = true;
                        btnG[i, bodyWCount - 2].BackColor = Color.FromArgb(255, 150, 0);
                        btnG[i, bodyWCount - 2].ForeColor = Color.FromArgb(255, 255, 255);


                        btnGLb[i, bodyWCount - 3] = new MetroLabel();
                        btnGLb[i, bodyWCount - 3].Name = "页数显示";
                        btnGLb[i, bodyWCount - 3].Tag = "页数显示";
                        // Shows the current and total pages, for example '2/3'.
                        btnGLb[i, bodyWCount - 3].Text = body_pageCurrent + "/" + body_pageCount;
                        btnGLb[i, bodyWCount - 3].FontSize = MetroFramework.MetroLabelSize.Px24;
                        btnGLb[i, bodyWCount - 3].FontWeight = MetroFramework.MetroLabelWeight.Regular;
                        btnGLb[i, bodyWCount - 3].Size = new Size(60, 34);
                        btnGLb[i, bodyWCount - 3].Location = new Point(_pBody.Size.Width - BodyBtnW - 62, _pBody.Height - nowloc + 10);

                        btnGLb[i, bodyWCount - 3].TabStop = false;
                        btnGLb[i, bodyWCount - 3].UseCustomBackColor = true;
                        btnGLb[i, bodyWCount - 3].UseCustomForeColor = true;
                        btnGLb[i, bodyWCount - 3].BackColor = Color.FromArgb(255, 255, 255);
                        btnGLb[i, bodyWCount - 3].ForeColor = Color.FromArgb(181, 181, 181);

                        // Invoke runs the delegate synchronously on the UI thread, so the captured
                        // loop variables i and j still hold the current cell when it runs.
                        _pBody.Invoke(new MethodInvoker(delegate
                        {
                            _pBody.SuspendLayout();//暂停控件
                            _pBody.Controls.Add(btnG[i, bodyWCount - 2]);
                            _pBody.Controls.Add(btnGLb[i, bodyWCount - 3]);
                            _pBody.ResumeLayout();

                        }));

                        btnG[i, bodyWCount - 1] = new MetroButton();
                        btnG[i, bodyWCount - 1].Name = "向右翻页";
                        btnG[i, bodyWCount - 1].Tag = "向右翻页";
                        btnG[i, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, nowloc);
                        btnG[i, bodyWCount - 1].Text = "下一页";
                        btnG[i, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Px22;
                        btnG[i, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[i, bodyWCount - 1].Location = new Point(_pBody.Size.Width - BodyBtnW - 2, _pBody.Height - nowloc);
                        // The next button is wired to btnBodyD_Click, and the previous one to
                        // btnBodyU_Click.
                        btnG[i, bodyWCount - 1].Click += new EventHandler(this.btnBodyD_Click);
                        btnG[i, bodyWCount - 1].MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                        btnG[i, bodyWCount - 1].UseCustomBackColor = true;
                        btnG[i, bodyWCount - 1].UseCustomForeColor = true;
                        btnG[i, bodyWCount - 1].BackColor = Color.FromArgb(255, 150, 0);
                        btnG[i, bodyWCount - 1].ForeColor = Color.FromArgb(255, 255, 255);
                        btnG[i, bodyWCount - 1].TabStop = false;
                        _pBody.Invoke(new MethodInvoker(delegate
                        {
                            _pBody.SuspendLayout();
                            _pBody.Controls.Add(btnG[i, bodyWCount - 1]);
                            _pBody.ResumeLayout();
                        }));
                        // isbreak marks the pager as placed before the loop over rows is left.
                        isbreak = 1;
                        break;
                    }
                }
                // Columns of one row. When the products run out mid-row, the pager is added at the
                // same fixed bottom-right place, and isbreak stops the outer loop at the next row.
                for (j = 0; j < bodyWCount; j++)
                {
                    if (k == pageList.Count)
                    {
                        // With a single page the row ends. The outer loop then stops at the next
                        // row because k equals the count and there is only one page.
                        if (body_pageCount == 1)
                        {
                            break;
                        }
                        else
                        {
                            btnG[i, bodyWCount - 2] = new MetroButton();
                            btnG[i, bodyWCount - 2].Name = "向左翻页";
                            btnG[i, bodyWCount - 2].Tag = "向左翻页";
                            btnG[i, bodyWCount - 2].Text = "上一页";
                            btnG[i, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Px22;
                            btnG[i, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                            btnG[i, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, nowloc);
                            btnG[i, bodyWCount - 2].Location = new Point(_pBody.Size.Width - 2 * BodyBtnW - 62, _pBody.Height - nowloc);
                            btnG[i, bodyWCount - 2].TabStop = false;
                            btnG[i, bodyWCount - 2].Click += new EventHandler(this.btnBodyU_Click);
                            btnG[i, bodyWCount - 2].MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                            btnG[i, bodyWCount - 2].UseCustomBackColor = true;
                            btnG[i, bodyWCount - 2].UseCustomForeColor = true;
                            btnG[i, bodyWCount - 2].BackColor = Color.FromArgb(255, 150, 0);
                            btnG[i, bodyWCount - 2].ForeColor = Color.FromArgb(255, 255, 255);


                            btnGLb[i, bodyWCount - 3] = new MetroLabel();
                            btnGLb[i, bodyWCount - 3].Name = "页数显示";
                            btnGLb[i, bodyWCount - 3].Tag = "页数显示";
                            btnGLb[i, bodyWCount - 3].Text = body_pageCurrent + "/" + body_pageCount;
                            btnGLb[i, bodyWCount - 3].FontSize = MetroFramework.MetroLabelSize.Px24;
                            btnGLb[i, bodyWCount - 3].FontWeight = MetroFramework.MetroLabelWeight.Regular;
                            btnGLb[i, bodyWCount - 3].Size = new Size(60, 34);
                            btnGLb[i, bodyWCount - 3].Location = new Point(_pBody.Size.Width - BodyBtnW - 62, _pBody.Height - nowloc + 10);
                            btnGLb[i, bodyWCount - 3].TabStop = false;

                            btnGLb[i, bodyWCount - 3].UseCustomBackColor = true;
                            btnGLb[i, bodyWCount - 3].UseCustomForeColor = true;
                            btnGLb[i, bodyWCount - 3].BackColor = Color.FromArgb(255, 255, 255);
                            btnGLb[i, bodyWCount - 3].ForeColor = Color.FromArgb(181, 181, 181);


                            _pBody.Invoke(new MethodInvoker(delegate
                            {
                                _pBody.SuspendLayout();//暂停控件
                                _pBody.Controls.Add(btnG[i, bodyWCount - 2]);
                                _pBody.Controls.Add(btnGLb[i, bodyWCount - 3]);
                                _pBody.ResumeLayout();

                            }));

                            btnG[i, bodyWCount - 1] = new MetroButton();
                            btnG[i, bodyWCount - 1].Name = "向右翻页";
                            btnG[i, bodyWCount - 1].Tag = "向右翻页";
                            btnG[i, bodyWCount - 1].TabStop = false;
                            btnG[i, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, nowloc);
                            btnG[i, bodyWCount - 1].Text = "下一页";
                            btnG[i, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Px22;
                            btnG[i, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                            btnG[i, bodyWCount - 1].Location = new Point(_pBody.Size.Width - BodyBtnW - 2, _pBody.Height - nowloc);
                            btnG[i, bodyWCount - 1].UseCustomBackColor = true;
                            btnG[i, bodyWCount - 1].UseCustomForeColor = true;
                            btnG[i, bodyWCount - 1].BackColor = Color.FromArgb(255, 150, 0);
                            btnG[i, bodyWCount - 1].ForeColor = Color.FromArgb(255, 255, 255);
                            btnG[i, bodyWCount - 1].Click += new EventHandler(this.btnBodyD_Click);
                            btnG[i, bodyWCount - 1].MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                            _pBody.Invoke(new MethodInvoker(delegate
                            {
                                _pBody.SuspendLayout();
                                _pBody.Controls.Add(btnG[i, bodyWCount - 1]);
                                _pBody.ResumeLayout();
                            }));
                            isbreak = 1;
                            break;
                        }
                    }
                    btnG[i, j] = new MetroButton();
                    // Text mode, meaning any IamgeShow other than 1: the button draws coloured
                    // text segments and no picture.
                    if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
                    {
                        List<MutilColor> mlist = new List<MutilColor>();
                        btnG[i, j].IsMutilColors = true;
                        btnG[i, j].IsShowBorder = true;
                        int nameLength;
                        // A null ProdName throws here and is treated as length 0, so the name is
                        // then used as it is.
                        try
                        {
                            nameLength = pageList[k].ProdName.Trim().Length;
                        }
                        catch (Exception ex)
                        {
                            nameLength = 0;
                        }


                        string prodName = string.Empty;
                        // IamgeShow 2 shows the full name over two lines and passes on the
                        // low-resolution flag.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow == 2)
                        {
                            prodName = pageList[k].ProdName;
                            btnG[i, j].isShowTwoLine = true;
                            btnG[i, j].isLowResolution = isLowResolution;
                        }
                        else if (nameLength > FontCount)
                        {
                            // Product names keep their last FontCount characters with a trailing
                            // "*". Mode 2 instead shows the full name on two lines.
                            prodName = pageList[k].ProdName.Substring(nameLength - FontCount, FontCount) + "*";
                        }
                        else
                        {
                            prodName = pageList[k].ProdName;
                        }


                        // Segments in order: the name at top-left in black, the price at
                        // middle-left in orange, the stock at middle-right in grey, and the
                        // promotion at bottom-left in green.
                        MutilColor nameSegment = new MutilColor();
                        nameSegment.Text = prodName;
                        nameSegment.Alignment = ContentAlignment.TopLeft;
                        nameSegment.DefaultColor = Color.Black;
                        nameSegment.DisableColor = Color.White;
                        nameSegment.HoverColor = Color.White;
                        nameSegment.PressColor = Color.White;
                        nameSegment.FontSize = MetroButtonSize.Px16;
                        mlist.Add(nameSegment);
                        decimal saleprice = 0;
                        saleprice = pageList[k].SalePrice;
                        string price = "";
                        //会员价 根据权限读取
                        if ((!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null))
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                            {
                                price = saleprice.ToString("0.00");
                            }
                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                            {
                                if (pageList[k].IsDscOpen && pageList[k].Promotion == null)
                                {
                                    // The discount price is shown only when discounting is open
                                    // for the item and it has no promotion.
                                    price = "折扣价:" + (pageList[k].SalePrice * (Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) / 100)).ToString("0.00");
                                }
                                else
                                {
                                    price = pageList[k].SalePrice.ToString("0.00");
                                }
                            }
                            else
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                {
                                    price = "会员价:" + pageList[k].Memprice.ToString("0.00");
                                }
                                else
                                {
                                    price = "会员价:" + pageList[k].Memprice2.ToString("0.00");
                                }
                            }
                            // Text collects name and price for VIP sessions, but these buttons
                            // draw from MutilColors.
                            btnG[i, j].Text += prodName + Environment.NewLine + price;
                        }
                        else
                        {
                            // Without a VIP, the sale price is shown with two decimals.
                            price = saleprice.ToString("0.00");
                        }

                        MutilColor priceSegment = new MutilColor();
                        priceSegment.Text = price;
                        priceSegment.Alignment = ContentAlignment.MiddleLeft;
                        priceSegment.DefaultColor = Color.FromArgb(228, 108, 10);
                        priceSegment.DisableColor = Color.White;
                        priceSegment.HoverColor = Color.White;
                        priceSegment.PressColor = Color.White;
                        priceSegment.FontSize = MetroButtonSize.Px16;
                        mlist.Add(priceSegment);

                        // Stock text: tracked items show sold out at zero or less, otherwise the
                        // remaining count; untracked items show the on-sale text.
                        string guqing = "";
                        if (pageList[k].IsGuqing)
                        {
                            if (pageList[k].GuqingNum <= 0)
                            {
                                guqing = "    已售空";
                            }
                            else
                            {
                                guqing = "  还剩" + pageList[k].GuqingNum + "份";
                            }
                        }
                        else
                        {
                            guqing = "    在售";
                        }

                        MutilColor stockSegment = new MutilColor();
                        stockSegment.Text = guqing;
                        stockSegment.Alignment = ContentAlignment.MiddleRight;
                        stockSegment.DefaultColor = Color.FromArgb(141, 141, 141);
                        stockSegment.DisableColor = Color.White;
                        stockSegment.HoverColor = Color.White;
                        stockSegment.PressColor = Color.White;
                        stockSegment.FontSize = MetroButtonSize.Px12;
                        mlist.Add(stockSegment);

                        string promotion = "";
                        // Inside the text branch IamgeShow is never 1, so one of these two
                        // branches is always taken. A single space keeps the segment present when
                        // there is no promotion.
                        if (pageList[k].PosPromotionId > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow != 1)
                        {
                            promotion = pageList[k].PromotionName;
                        }
                        else if (pageList[k].PosPromotionId <= 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow != 1)
                        {
                            promotion = " ";
                        }

                        MutilColor promotionSegment = new MutilColor();
                        promotionSegment.Text = promotion;
                        promotionSegment.Alignment = ContentAlignment.BottomLeft;
                        promotionSegment.DefaultColor = Color.FromArgb(47, 166, 39);
                        promotionSegment.DisableColor = Color.White;
                        promotionSegment.HoverColor = Color.White;
                        promotionSegment.PressColor = Color.White;
                        promotionSegment.FontSize = MetroButtonSize.Px14;
                        mlist.Add(promotionSegment);

                        btnG[i, j].MutilColors = mlist;
                        btnG[i, j].TextAlign = ContentAlignment.BottomLeft;
                        try
                        {
                            // Name is the goods code. If reading it throws, the page index k is
                            // used instead.
                            btnG[i, j].Name = pageList[k].GoodScode.ToString();
                        }
                        catch (Exception ex)
                        {
                            btnG[i, j].Name = Convert.ToString(k);
                        }

                        // Tag holds the GoodTemp that BodyButtonClick reads and later replaces
                        // with a copy.
                        btnG[i, j].Tag = pageList[k];
                        btnG[i, j].UseCustomForeColor = true;
                        btnG[i, j].UseCustomBackColor = true;
                        btnG[i, j].FontSize = MetroButtonSize.Px16;
                        btnG[i, j].FontWeight = MetroButtonWeight.Regular;
                        btnG[i, j].TabStop = false;
                        btnG[i, j].BackColor = Color.FromArgb(250, 250, 250);
                        btnG[i, j].ForeColor = Color.White;
                        // Text buttons are half a column tall. For example, with a BodyBtnW of 171
                        // and the text margins 5 and 7, a button is 166 x 78.
                        btnG[i, j].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnW / 2 - TextSpaceH);
                        // Rows step by half a column width, or by (BodyBtnW - 7) / 2 on
                        // low-resolution layouts. For example, row 2 with a BodyBtnW of 171 starts
                        // at 2 * 171 / 2 + 7 = 178, or at 2 * 164 / 2 + 7 = 171 in low resolution.
                        if (isLowResolution)
                        {
                            btnG[i, j].Location = new Point(j * BodyBtnW + TextSpaceW, i * (BodyBtnW - 7) / 2 + TextSpaceH);
                        }
                        else
                        {
                            btnG[i, j].Location = new Point(j * BodyBtnW + TextSpaceW, i * BodyBtnW / 2 + TextSpaceH);
                        }
                    }
                    else if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
                    {
                        string prodName = "";
                        prodName = pageList[k].ProdName;

                        decimal saleprice = 0;
                        saleprice = pageList[k].SalePrice;
                        string price = "";
                        //会员价 根据权限读取
                        if ((!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null))
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                            {
                                price = pageList[k].SalePrice.ToString("0.00");
                            }
                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                            {
                                if (pageList[k].IsDscOpen && pageList[k].Promotion == null)
                                {
                                    price = "折扣价:" + (pageList[k].SalePrice * (Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) / 100)).ToString("0.00");
                                }
                                else
                                {
                                    price = pageList[k].SalePrice.ToString("0.00");
                                }
                            }
                            else
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                {
                                    price = "会员价:" + pageList[k].Memprice.ToString("0.00");
                                }
                                else
                                {
                                    price = "会员价:" + pageList[k].Memprice2.ToString("0.00");
                                }
                            }
                            btnG[i, j].Text += prodName + Environment.NewLine + price;
                            if (pageList[k].IsGuqing)
                            {
                                if (pageList[k].GuqingNum <= 0)
                                {
                                    btnG[i, j].Text += "    已售空";
                                }
                                else
                                {
                                    btnG[i, j].Text += "  还剩" + pageList[k].GuqingNum + "份";
                                }
                            }
                            else
                            {
                                btnG[i, j].Text += "    在售";
                            }
                        }
                        else
                        {
                            price = saleprice.ToString("0.00");
                            btnG[i, j].Text += prodName + Environment.NewLine + price;
                            if (pageList[k].IsGuqing)
                            {
                                if (pageList[k].GuqingNum <= 0)
                                {
                                    btnG[i, j].Text += "    已售空";
                                }
                                else
                                {
                                    btnG[i, j].Text += "  还剩" + pageList[k].GuqingNum + "份";
                                }
                            }
                            else
                            {
                                btnG[i, j].Text += "    在售";
                            }
                        }



                        // Segments: an optional promotion name at top-left, then the whole Text at
                        // bottom-left in white.
                        btnG[i, j].IsMutilColors = true;

                        List<MutilColor> mlist = new List<MutilColor>();
                        if (pageList[k].PosPromotionId > 0)
                        {
                            MutilColor promotionSegment = new MutilColor();
                            promotionSegment.Text = pageList[k].PromotionName;
                            promotionSegment.Alignment = ContentAlignment.TopLeft;
                            promotionSegment.DefaultColor = Color.White;
                            promotionSegment.DisableColor = Color.White;
                            promotionSegment.HoverColor = Color.White;
                            promotionSegment.PressColor = Color.White;
                            promotionSegment.FontSize = MetroButtonSize.Px12;
                            mlist.Add(promotionSegment);
                        }
                        MutilColor textSegment = new MutilColor();
                        textSegment.Alignment = ContentAlignment.BottomLeft;
                        textSegment.DefaultColor = Color.White;
                        textSegment.DisableColor = Color.White;
                        textSegment.HoverColor = Color.White;
                        textSegment.PressColor = Color.White;
                        textSegment.Text = btnG[i, j].Text;
                        // VIP sessions draw the text at 16 pixels, and other sessions at 18.
                        if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                        {
                            textSegment.FontSize = MetroButtonSize.Px16;
                        }
                        else
                        {
                            textSegment.FontSize = MetroButtonSize.Px18;
                        }
                        mlist.Add(textSegment);

                        btnG[i, j].MutilColors = mlist;
                        btnG[i, j].TextAlign = ContentAlignment.BottomLeft;
                        try
                        {
                            btnG[i, j].Name = pageList[k].GoodScode.ToString();
                        }
                        catch (Exception ex)
                        {
                            btnG[i, j].Name = Convert.ToString(k);
                        }

                        btnG[i, j].Tag = pageList[k];
                        btnG[i, j].UseCustomForeColor = true;
                        btnG[i, j].UseCustomBackColor = true;
                        btnG[i, j].FontSize = MetroButtonSize.Px16;
                        btnG[i, j].FontWeight = MetroButtonWeight.Regular;
                        btnG[i, j].TabStop = false;
                        // Business type '5' uses lingshou.png as the frame image and every other
                        // type uses 66.png. A missing file falls back inside GetButtonsImageInfo.
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            btnG[i, j].BackgroundImage = GetButtonsImageInfo("lingshou.png");
                        }
                        else
                        {
                            btnG[i, j].BackgroundImage = GetButtonsImageInfo("66.png");
                        }
                        btnG[i, j].isShowImage = true;
                        // The product's own picture. An empty name or a missing file gives a
                        // fallback image.
                        btnG[i, j].btnGroundImage = GetButtonsImageInfo(pageList[k].ImageName);
                        btnG[i, j].bottomImage = Resources._123;
                        // The promotion bottom image is shown only for items that have a promotion
                        // id.
                        btnG[i, j].isShowPromBottomImage = pageList[k].PosPromotionId > 0;
                        btnG[i, j].BackColor = Color.White;
                        btnG[i, j].ForeColor = Color.FromArgb(249, 249, 249);
                        btnG[i, j].BackgroundImageLayout = ImageLayout.Stretch;
                        // Image buttons are square, less the margins. On low-resolution layouts
                        // they are 5 pixels shorter and rows step by BodyBtnW - 7. For example,
                        // with a BodyBtnW of 171 and the initial margins 9 and 11, a button is 162
                        // x 160, and row 1 starts at 171 + 11 = 182.
                        btnG[i, j].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnW - TextSpaceH);

                        if (isLowResolution)
                        {
                            btnG[i, j].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnW - TextSpaceH - 5);
                            btnG[i, j].Location = new Point(j * BodyBtnW + TextSpaceW, i * (BodyBtnW - 7) + TextSpaceH);
                        }
                        else
                        {
                            btnG[i, j].Location = new Point(j * BodyBtnW + TextSpaceW, i * BodyBtnW + TextSpaceH);
                        }
                    }

                    // Sold-out items are disabled and get no click or focus handlers.
                    if (pageList[k].IsGuqing && pageList[k].GuqingNum <= 0)
                    {
                        btnG[i, j].Enabled = false;
                    }
                    else
                    {
                        btnG[i, j].Click += new EventHandler(this.BodyButtonClick);
                        btnG[i, j].Enter += new EventHandler(this.CurrButtonEnter);
                        btnG[i, j].Leave += new EventHandler(this.CurrButtonLeave);
                    }

                    // Whether disabled or not, every product button reports capture changes to
                    // NoVisibleChange.
                    btnG[i, j].MouseCaptureChanged += new EventHandler(this.btnkey0_MouseCaptureChanged);
                    // Each button is added in its own Invoke call, so the panel fills one button
                    // at a time while the worker continues.
                    _pBody.Invoke(new MethodInvoker(delegate
                    {
                        _pBody.SuspendLayout();
                        _pBody.Controls.Add(btnG[i, j]);
                        _pBody.ResumeLayout();
                    }));
                    // k moves to the next product only after a product button; pager cells do not
                    // use up products.
                    k++;
                }
            }



            // Passing true forces a full collection after the batch of controls is created.
            GC.GetTotalMemory(true);
        }


        /// <summary>
        /// 获取焦点的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrButtonEnter(object sender, EventArgs e)
        {
            // Focus look: a light orange back colour with the picture hidden. CurrButtonLeave
            // restores both.
            MetroButton btn = sender as MetroButton;
            btn.BackColor = Color.FromArgb(238, 197, 145);
            btn.isShowImage = false;
        }

        /// <summary>
        /// 失去焦点的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrButtonLeave(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            btn.isShowImage = true;
            btn.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// 获取按钮图片
        /// </summary>
        /// <param name="sImageName"></param>
        /// <returns></returns>
        private Bitmap GetButtonsImageInfo(string sImageName)
        {
            try
            {
                // A null name throws at Split and is caught, which returns the _42 resource. A
                // name with nothing before the first dot takes the business default name instead.
                var splits = sImageName.Split('.').ToList();
                // A name with nothing before the first dot falls back to the business default
                // image.
                if (splits[0] == "" || string.IsNullOrEmpty(sImageName))
                {
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        sImageName = "lingshou.png";
                    }
                    else
                    {
                        sImageName = "66.png";
                    }
                }
                // Pictures are read from the SystemFilePath.GoodsPictures folder. A missing file
                // returns the _42 resource.
                string url = System.IO.Path.Combine(SystemFilePath.GoodsPictures, sImageName); ;
                if (System.IO.File.Exists(url))
                {
                    // Image.FromFile keeps the file open for as long as the bitmap lives.
                    return System.Drawing.Image.FromFile(url) as Bitmap;
                }
                else
                {
                    return Resources._42;
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("获取图片过程中产生异常:" + e.ToString());
                return Resources._42;
            }
        }

        /// <summary>
        /// Variant of the picture loader that returns an Image. Here a name with nothing before the
        /// first dot returns the _42 resource directly instead of the business default.
        /// </summary>
        private Image GetButtonImageInfo(string sImageName)
        {
            try
            {
                Image img = null;
                var splits = sImageName.Split('.').ToList();
                if (splits[0] != "")
                {
                    if (string.IsNullOrEmpty(sImageName))
                    {
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            sImageName = "lingshou.png";
                        }
                        else
                        {
                            sImageName = "66.png";
                        }
                    }
                    string url = System.IO.Path.Combine(SystemFilePath.GoodsPictures, sImageName); ;
                    if (System.IO.File.Exists(url))
                    {
                        img = Image.FromFile(url);
                        return img;
                    }
                    else
                    {
                        return Resources._42;
                    }
                }
                else
                {
                    return Resources._42;
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("获取图片过程中产生异常:" + ex.ToString());
                return Resources._42;
            }
        }


        /// <summary>
        /// 以委托的方式获取图片
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private Image GetIamgeAction(object obj)
        {
            // Builds a composed picture for a product: the stored picture is drawn at the origin
            // of a ProdBtnW x ProdBtnH canvas, then the _123 resource is stretched over the bottom
            // 40%. A null ImageName is replaced on the GoodTemp itself by the business default
            // name.
            GoodTemp goodtemp = obj as GoodTemp;
            if (goodtemp.ImageName == null)
            {
                if (CurrUserLogin.Bussiness == "5")
                {
                    goodtemp.ImageName = "lingshou.png";
                }
                else
                {
                    goodtemp.ImageName = "66.png";
                }
            }
            try
            {

                Image pic = null;
                try
                {
                    Image img = Image.FromFile(System.IO.Path.Combine(belbebex.wpos.App.Configuration.SystemFilePath.GoodsPictures, goodtemp.ImageName));
                    // The picture is drawn onto a canvas of ProdBtnW x ProdBtnH without scaling.
                    // On any load error the default resource is used instead.
                    pic = new Bitmap(ProdBtnW, ProdBtnH, PixelFormat.Format32bppArgb);
                    Graphics g = Graphics.FromImage(pic);
                    g.DrawImage(img, new Point(0, 0));
                    g.Dispose();
                }
                catch (Exception e)
                {
                    // On any load failure the _42 resource becomes the picture, and the overlays
                    // below are drawn onto it.
                    pic = Resources._42;
                }

                Image one = Resources._123;
                using (Graphics g = System.Drawing.Graphics.FromImage(pic))
                {
                    // The overlay covers the bottom 40% of the picture. For example, on a
                    // 150-pixel-high picture it covers rows 90 to 150.
                    Size newsiz2 = new Size(pic.Width, Convert.ToInt32(pic.Height * 0.4));//缩小图片为原来的百分之四十
                    Rectangle newr2 = new Rectangle(new Point(0, Convert.ToInt32(pic.Height * 0.6)), newsiz2);
                    // 从原图的某个矩形范围复制到新图中的某个矩形范围
                    g.DrawImage(one, newr2, new Rectangle(0, 0, one.Width, one.Height), GraphicsUnit.Pixel);
                }

                // In image mode, a promoted item also gets a strip over the top 10%.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow == 1 && goodtemp.PosPromotionId > 0)
                {
                    // The strip uses the same _123 resource. For example, on a 150-pixel-high
                    // picture it covers rows 0 to 15.
                    using (Graphics g = System.Drawing.Graphics.FromImage(pic))
                    {
                        Size newsiz2 = new Size(pic.Width, Convert.ToInt32(pic.Height * 0.1));
                        Rectangle newr2 = new Rectangle(new Point(0, 0), newsiz2);
                        // 从原图的某个矩形范围复制到新图中的某个矩形范围
                        g.DrawImage(one, newr2, new Rectangle(0, 0, one.Width, one.Height), GraphicsUnit.Pixel);
                    }
                }

                return pic;
            }
            catch (Exception ex)
            {
                // Any error while drawing the overlays returns the _42 resource.
                return Resources._42;
            }
        }

        /// <summary>
        /// 菜品页上一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBodyU_Click(object sender, EventArgs e)
        {
            // Previous product page. Clicks while a build thread is alive are dropped.
            foreach (Thread th in _threads)
            {
                if (th.IsAlive)
                {
                    return;
                }
            }
            _frmMainController.NoVisibleChange();
            int FpCenterRightWidth=_pBody.Width;
            int FpCenterRightHeight=_pBody.Height;
            // Columns are chosen as in InitPageBodyDate, but here the low-resolution flag and the
            // 20-pixel reservation are not applied and the text row formula has no -16. For
            // example, 1200 x 600 in text mode gives 1200 / 171 = 7 rows.
            int bodyWCount = 4;
            if (FpCenterRightWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (FpCenterRightWidth > 950)
            {
                bodyWCount = 7;
            }
            else if (FpCenterRightHeight > FpCenterRightWidth)
            {
                bodyWCount = 3;
            }

            BodyBtnW = FpCenterRightWidth / bodyWCount;
            int bodyHCount = 0;
            if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                // The row count is recomputed only for the new build. The page size from the last
                // InitPageBodyDate is still used for the offsets.
                bodyHCount = (FpCenterRightHeight * 2) / (BodyBtnW);
            }
            else
            {
                bodyHCount = (FpCenterRightHeight) / ((BodyBtnW));
            }
            body_pageCurrent--;
            // Before page 1, the page is clamped to 1 and the current buttons are kept.
            if (body_pageCurrent <= 0)
            {
                body_nCurrent = 0;
                body_pageCurrent = 1;
                return;
            }
            // The start index comes from the stored page size. For example, page 2 at 42 per page
            // starts at index 42.
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            // The old page is cleared on the UI thread before the worker builds the new one.
            _pBody.Controls.Clear();//清空当前页面的菜品显示界面
            Thread t = new Thread(new ThreadStart(() => InitBtnbody(bodyWCount, bodyHCount)));
            _threads.Add(t);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 菜品页下一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBodyD_Click(object sender, EventArgs e)
        {
            // Next product page. Clicks while a build thread is alive are dropped.
            foreach (Thread th in _threads)
            {
                if (th.IsAlive)
                {
                    return;
                }
            }

            _frmMainController.NoVisibleChange();
            int FpCenterRightWidth=_pBody.Width;
            int FpCenterRightHeight=_pBody.Height;
            int bodyWCount = 4;
            if (FpCenterRightWidth > 1500)
            {
                bodyWCount = 9;
            }
            else if (FpCenterRightWidth > 950)
            {
                bodyWCount = 7;
            }
            else if (FpCenterRightHeight > FpCenterRightWidth)
            {
                bodyWCount = 3;
            }

            BodyBtnW = FpCenterRightWidth / bodyWCount;
            int bodyHCount = 0;
            if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
            {
                bodyHCount = (FpCenterRightHeight * 2) / (BodyBtnW);
            }
            else
            {
                bodyHCount = (FpCenterRightHeight) / ((BodyBtnW));
            }
            body_pageCurrent++;
            // Past the last page, the page and index are set back to the last page and the current
            // buttons stay.
            if (body_pageCurrent > body_pageCount)
            { 
                body_nCurrent = body_pageSize * (body_pageCount - 1);
                body_pageCurrent = body_pageCount;
                return;
            }
            // For example, page 3 at 42 per page starts at index 84.
            body_nCurrent = body_pageSize * (body_pageCurrent - 1);
            _pBody.Controls.Clear();//清空当前页面的菜品显示界面
            Thread t = new Thread(new ThreadStart(() => InitBtnbody(bodyWCount, bodyHCount)));
            _threads.Add(t);
            t.IsBackground = true;
            t.Start();
        }

        private void btnkey0_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Shared capture-change handler for every button built here. It only calls
            // NoVisibleChange.
            _frmMainController.NoVisibleChange();
        }

        /// <summary>
        /// 点击菜品处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BodyButtonClick(object sender, EventArgs e)
        {
            // The weighing flag is reset on every tap, so a previous weighed item does not mark
            // this one.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = false;//进来先设置为false，重置
            tempBalanceLastWeight = 0;
            WXLog.Debug("点击了商品【" + ((sender as MetroButton).Tag as GoodTemp).ProdName + "】");
            try
            {
                _frmMainController.NoVisibleChange();
                // Without the ordering right, the tap does nothing.
                if (!_frmMainController._currCashier.GetCashierRight(AuthorityRight.diancan, true))
                {
                    return;
                }
                // myGood decides whether the item is added, and only the stock check sets it
                // false. isNumDlgSuc goes to AddProd and becomes true after a weighing, a price
                // entry or a business-type-2 item.
                bool myGood = true;//是否添加成功
                bool isNumDlgSuc = false; //是否返回不正确的数据
                var btn = sender as MetroButton;
                try
                {
                    GoodTemp goodTemp = (btn.Tag as GoodTemp);

                    // Phone takeout orders refuse items that carry a promotion.
                    if (CurrUserLogin.CurrReadAllOpt.IsShowTakeOut && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway && goodTemp != null && goodTemp.Promotion != null)
                    {
                        string dlgtext = "电话外卖不支持促销和优惠";
                        var frm = new FrmConfirmDialog();
                        frm.SetInit(dlgtext, false);
                        frm.ShowDialog();
                        return;
                    }

                    // The copy is taken before any dialog changes price, amount or package
                    // contents. It goes back on the button at the end, so the next tap starts from
                    // the unmodified item. Its PromotionType is also read later, after goodTemp
                    // may have been replaced.
                    GoodTemp copy = PosApi.CopyToT<GoodTemp>(goodTemp, new GoodTemp());

                    // Package items (From 1) in business types '1' and '5' get their contents
                    // before any weighing or price step.
                    if (goodTemp.From == 1 && (CurrUserLogin.Bussiness == "1" || CurrUserLogin.Bussiness == "5"))
                    {
                        // All package groups of the item are read once and used both for the
                        // required check and for the defaults.
                        List<DAL.CSPos.PackageGroup> packageList = _TradeProdBC.GetPackageGroups(goodTemp.Id);//获取所有套餐组

                        // A package with any required group always opens the choice dialog.
                        // Without one, the dialog opens only when the confirm-box option is "1";
                        // otherwise the defaults are filled in directly.
                        if (IsChoosePackage(packageList))//判断此套餐是否有必选项
                        {
                            FrmPackageChoice frmPackageChoice = new FrmPackageChoice(_TradeProdBC, goodTemp);//有必选项
                            frmPackageChoice.TopMost = true;
                            // OK replaces goodTemp with the dialog's Tag; cancel ends the tap with
                            // nothing added.
                            if (frmPackageChoice.ShowDialog() == DialogResult.OK)
                            {
                                goodTemp = frmPackageChoice.Tag as GoodTemp;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
                            {
                                FrmPackageChoice frmPackageChoice = new FrmPackageChoice(_TradeProdBC, goodTemp);//无必选项
                                frmPackageChoice.TopMost = true;
                                if (frmPackageChoice.ShowDialog() == DialogResult.OK)
                                {
                                    goodTemp = frmPackageChoice.Tag as GoodTemp;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Without a dialog, the default options are attached and their
                                // AddPrice is added to the package price.
                                GetPackage(goodTemp, packageList);
                            }
                        }
                    }
                    else if (goodTemp.From == 1 && CurrUserLogin.Bussiness == "2")
                    {
                        //饮食版下处理flavor
                        goodTemp = goodTemp.GoodTempsList.FirstOrDefault();
                        // For this business type, the first entry of the item's own list replaces
                        // the tapped item, and the quantity prompt is turned off.
                        isNumDlgSuc = true;
                        goodTemp.IsQtyOpen = false;
                    }

                    //判断是否称重类商品
                    if (goodTemp.Toweigh == 1)
                    {
                        // Weighed items set isWeight and ask for a weight or quantity in
                        // FrmTwoNumPutIn.
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = true;//选中称重商品

                        tempBalanceLastWeight = 0;
                        FrmTwoNumPutIn fn = new FrmTwoNumPutIn();
                        try
                        {
                            // Promotion type 11 passes its special promotion price to the dialog,
                            // or 0 when that price is null. Other items pass the sale price.
                            if (goodTemp.PosPromotionId > 0 && goodTemp.Promotion != null && goodTemp.PromotionType == 11)
                            {
                                var spe = goodTemp.Promotion as PosDietPromotionSpecial;
                                fn.SetInit(0, spe.promotionprice == null ? 0 : Convert.ToDecimal(spe.promotionprice));
                            }
                            else
                            {
                                fn.SetInit(0, goodTemp.SalePrice);
                            }

                            // OK returns the entered value in Tag; cancel ends the tap.
                            DialogResult dr = fn.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                string sCount = "";
                                if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                {
                                    // The entered quantity is rounded to one, three or two
                                    // decimals according to NumShow before it becomes the amount.
                                    sCount = Convert.ToDecimal(fn.Tag).ToString("0.0");
                                }
                                else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                {
                                    sCount = Convert.ToDecimal(fn.Tag).ToString("0.000");
                                }
                                else
                                {
                                    sCount = Convert.ToDecimal(fn.Tag).ToString("0.00");
                                }
                                // For example, with NumShow 1 an entry of 1.26 becomes an amount
                                // of 1.3.
                                goodTemp.Amount = Convert.ToDecimal(sCount);

                                isNumDlgSuc = true;
                                // With automatic weighing, BalanceLastWeight is a running total of
                                // the weight already taken, and each tap charges only the
                                // difference.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                                {
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                    {
                                        // A negative running total stops the tap with a prompt.
                                        // The finally block still disposes the dialog.
                                        WindowsControl.ShowTextWindows("请确认称重商品的重量");
                                        return;
                                    }
                                    // The outer branch already requires BalanceAutoWeight, so for
                                    // these two scale types the amount is never reduced by the
                                    // last weight.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "麟攞称" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                                        {

                                        }
                                        else
                                        {
                                            // Auto-weighing subtracts the running total already
                                            // taken. For example, with a last weight of 1.20 and a
                                            // scale reading of 1.75, the amount becomes 0.55 and
                                            // the total becomes 1.75.
                                            goodTemp.Amount = goodTemp.Amount - CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;
                                        }
                                    }
                                    else
                                    {
                                        goodTemp.Amount = goodTemp.Amount - CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;
                                    }
                                    // A reading below the running total gives a negative amount,
                                    // which stops the tap with the same prompt.
                                    if (goodTemp.Amount < 0)
                                    {//防止取出来的数是负数
                                        WindowsControl.ShowTextWindows("请确认称重商品的重量");
                                        return;
                                    }
                                    // This is kept so the cancel path of the price dialog can
                                    // subtract it from BalanceLastWeight again.
                                    tempBalanceLastWeight = goodTemp.Amount;
                                    // The running total grows by this tap's amount.
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight + goodTemp.Amount;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            WXLog.Info("取重失败", ex);
                        }
                        finally
                        {
                            // Errors from disposing are ignored, and a full collection is forced
                            // afterwards.
                            try
                            {
                                fn.Dispose();
                            }
                            catch (Exception ex)
                            {
                            }
                            fn = null;
                            GC.GetTotalMemory(true);
                        }
                    }
                    // Price entry is skipped for promotion type 11. Instead, that type's
                    // change-price flag is cleared below.
                    if (goodTemp.IsChangePrice && copy.PromotionType != 11)
                    {
                        // With showCurrentGood, the cashier confirms or edits the price in
                        // FrmPricePutIn; otherwise the price below is applied without a dialog.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
                        {
                            FrmPricePutIn fn = new FrmPricePutIn();
                            // The dialog receives the product name in Tag and, on OK, hands the
                            // price back in Tag.
                            fn.Tag = goodTemp.ProdName;
                            //会员价 根据权限读取
                            if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                            {
                                // Suggested price: policy 0 gives the sale price, policy 2 a
                                // member price (Memprice when usevipprice is 1, otherwise
                                // Memprice2), and any other policy the discounted price when a
                                // rate is set and discounting is open for the item. The product
                                // grid instead treats policy 3 as the discount and other policies
                                // as member prices.
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                {
                                    fn.saleprice = goodTemp.SalePrice;
                                }
                                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                {
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                    {
                                        fn.saleprice = goodTemp.Memprice;
                                    }
                                    else
                                    {
                                        fn.saleprice = goodTemp.Memprice2;
                                    }
                                }
                                else
                                {
                                    //折扣率
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null || !goodTemp.IsDscOpen)
                                    {
                                        fn.saleprice = goodTemp.SalePrice;
                                    }
                                    else
                                    {
                                        // The discount rate is a percentage. For example, 20.00 *
                                        // 85 / 100 = 17.00.
                                        fn.saleprice = Convert.ToDecimal(goodTemp.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100);
                                    }
                                }

                            }
                            else
                            {
                                fn.saleprice = goodTemp.SalePrice;
                            }

                            DialogResult dr = fn.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                // The entered price replaces SalePrice.
                                goodTemp.SalePrice = Convert.ToDecimal(fn.Tag);
                                isNumDlgSuc = true;
                            }
                            else
                            {
                                //(还原自动取重)
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && tempBalanceLastWeight > 0)
                                {
                                    // Cancel takes this tap's weight back out of the running
                                    // total. For example, a total of 1.75 with a tap weight of
                                    // 0.55 returns to 1.20.
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight - tempBalanceLastWeight; ;
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Same price rules as in the dialog branch, applied directly.
                            decimal price = 0;
                            //会员价 根据权限读取
                            if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                {
                                    price = goodTemp.SalePrice;
                                }
                                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                {
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                    {
                                        price = goodTemp.Memprice;
                                    }
                                    else
                                    {
                                        price = goodTemp.Memprice2;
                                    }
                                }
                                else
                                {
                                    //折扣率
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null || !goodTemp.IsDscOpen)
                                    {
                                        price = goodTemp.SalePrice;
                                    }
                                    else
                                    {
                                        price = Convert.ToDecimal(goodTemp.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100);
                                    }
                                }
                            }
                            else
                            {
                                price = goodTemp.SalePrice;
                            }
                            goodTemp.SalePrice = price;
                            isNumDlgSuc = true;
                        }
                    }
                    else if (goodTemp.IsChangePrice && copy.PromotionType == 11)
                    {
                        // Type 11 items skip price entry and lose the change-price flag for this
                        // tap.
                        goodTemp.IsChangePrice = false;
                    }

                    // Stock-tracked items update the tapped button and the shared stock record
                    // before the line is added.
                    if (goodTemp.IsGuqing)
                    {
                        if (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow)
                        {
                            List<MutilColor> mlist = new List<MutilColor>();
                            string prodName = string.Empty;
                            // Here a long name shows '**' plus its last FontCount characters, as
                            // on the category buttons.
                            int nameLength = goodTemp.ProdName.Trim().Length;
                            if (nameLength > FontCount)
                            {
                                prodName = "**" + goodTemp.ProdName.Substring(nameLength - FontCount, FontCount);
                            }
                            else
                            {
                                prodName = goodTemp.ProdName;
                            }

                            MutilColor nameSegment = new MutilColor();
                            nameSegment.Text = prodName;
                            nameSegment.Alignment = ContentAlignment.TopLeft;
                            nameSegment.DefaultColor = Color.Black;
                            nameSegment.DisableColor = Color.White;
                            nameSegment.HoverColor = Color.White;
                            nameSegment.PressColor = Color.White;
                            nameSegment.FontSize = MetroButtonSize.Px16;
                            mlist.Add(nameSegment);

                            // Member and discount prices here use default decimal formatting,
                            // while the plain price uses '0.00'.
                            string price = "";
                            //会员价 根据权限读取
                            if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                {
                                    price = goodTemp.SalePrice.ToString("0.00");
                                }
                                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                {
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                    {
                                        price = "会员价:" + goodTemp.Memprice;
                                    }
                                    else
                                    {
                                        price = "会员价:" + goodTemp.Memprice2;
                                    }
                                }
                                else
                                {
                                    //折扣率
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null || !goodTemp.IsDscOpen)
                                    {
                                        price = goodTemp.SalePrice.ToString();
                                    }
                                    else
                                    {
                                        price = "折扣价:" + Convert.ToDecimal(goodTemp.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100);
                                    }
                                }
                            }
                            else
                            {
                                price = goodTemp.SalePrice.ToString("0.00");
                            }
                            MutilColor priceSegment = new MutilColor();
                            priceSegment.Text = price;
                            priceSegment.Alignment = ContentAlignment.MiddleLeft;
                            priceSegment.DefaultColor = Color.FromArgb(228, 108, 10);
                            priceSegment.DisableColor = Color.White;
                            priceSegment.HoverColor = Color.White;
                            priceSegment.PressColor = Color.White;
                            priceSegment.FontSize = MetroButtonSize.Px16;
                            mlist.Add(priceSegment);

                            //出售信息
                            System.Collections.Generic.List<PosStackSell> stackList = CurrUserLogin.CurrReadAllOpt.PosStackList;
                            // pStack is the first stock record for this goods id.
                            PosStackSell pStack = stackList.FindAll(pp => pp.goodsid == goodTemp.Id).FirstOrDefault();

                            // If no stock record matches, pStack is null and the next check
                            // throws. The inner catch then shows the error dialog and nothing is
                            // added.
                            string guqing = "";
                            // Stock left is quantity minus lockquantity. A normal sale locks one
                            // more unit, and in return mode one unit is released. For example,
                            // with quantity 10 and lock 9, the lock becomes 10, the label reads
                            // sold out, and the button is disabled.
                            if (pStack.quantity - pStack.lockquantity > 0)
                            {
                                // In return mode ('退货') a unit is released from the lock instead
                                // of taken.
                                if (CurrUserLogin.Mstep == "退货")
                                {
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        btn.Enabled = false;
                                    }
                                    pStack.lockquantity--;
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    guqing = "  还剩" + goodTemp.GuqingNum + "份";
                                    myGood = true;
                                }
                                else
                                {
                                    // Before locking, a count of zero or less disables the button.
                                    // After locking, the new count decides the label and disables
                                    // the button at zero.
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        btn.Enabled = false;
                                    }
                                    pStack.lockquantity++;
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        guqing = "    已售空";
                                        btn.Enabled = false;
                                        myGood = true;
                                    }
                                    else
                                    {
                                        guqing = "  还剩" + goodTemp.GuqingNum + "份";
                                        myGood = true;
                                    }
                                    btn.TextAlign = ContentAlignment.BottomLeft;
                                }
                            }
                            else
                            {
                                // No stock: the button is disabled and labelled sold out.
                                goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                if (goodTemp.GuqingNum <= 0)
                                {
                                    btn.Enabled = false;
                                }
                                guqing = "    已售空";
                                btn.TextAlign = ContentAlignment.BottomLeft;
                                // With no stock left, myGood stays false and the item is not added
                                // to the order.
                                myGood = false;
                            }
                            MutilColor stockSegment = new MutilColor();
                            stockSegment.Text = guqing;
                            stockSegment.Alignment = ContentAlignment.MiddleRight;
                            stockSegment.DefaultColor = Color.FromArgb(141, 141, 141);
                            stockSegment.DisableColor = Color.White;
                            stockSegment.HoverColor = Color.White;
                            stockSegment.PressColor = Color.White;
                            stockSegment.FontSize = MetroButtonSize.Px12;
                            mlist.Add(stockSegment);

                            string promotion = "";
                            if (goodTemp.PosPromotionId > 0)
                            {
                                promotion = goodTemp.PromotionName;
                            }
                            else if (goodTemp.PosPromotionId <= 0)
                            {
                                promotion = " ";
                            }
                            MutilColor promotionSegment = new MutilColor();
                            promotionSegment.Text = promotion;
                            promotionSegment.Alignment = ContentAlignment.BottomLeft;
                            promotionSegment.DefaultColor = Color.FromArgb(47, 166, 39);
                            promotionSegment.DisableColor = Color.White;
                            promotionSegment.HoverColor = Color.White;
                            promotionSegment.PressColor = Color.White;
                            promotionSegment.FontSize = MetroButtonSize.Px14;
                            mlist.Add(promotionSegment);
                            // The rebuilt segments replace the ones drawn by InitBtnbody.
                            btn.MutilColors = mlist;
                        }
                        else
                        {
                            // Image mode runs the same stock steps, writing the result into Text
                            // and then into a single text segment.
                            string prodName = string.Empty;
                            int nameLength = goodTemp.ProdName.Trim().Length;
                            if (nameLength > FontCount)
                            {
                                prodName = "**" + goodTemp.ProdName.Substring(nameLength - FontCount, FontCount);
                            }
                            else
                            {
                                prodName = goodTemp.ProdName;
                            }

                            string price = "";
                            //会员价 根据权限读取
                            if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                {
                                    price = goodTemp.SalePrice.ToString("0.00");
                                }
                                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                                {
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                    {
                                        price = "会员价:" + goodTemp.Memprice;
                                    }
                                    else
                                    {
                                        price = "会员价:" + goodTemp.Memprice2;
                                    }
                                }
                                else
                                {
                                    //折扣率
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate == null || !goodTemp.IsDscOpen)
                                    {
                                        price = goodTemp.SalePrice.ToString();
                                    }
                                    else
                                    {
                                        price = "折扣价:" + Convert.ToDecimal(goodTemp.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100);
                                    }
                                }
                            }
                            else
                            {
                                price = goodTemp.SalePrice.ToString("0.00");
                            }

                            btn.Text = prodName + Environment.NewLine + price;
                            System.Collections.Generic.List<PosStackSell> stackList = CurrUserLogin.CurrReadAllOpt.PosStackList;
                            PosStackSell pStack = stackList.FindAll(pp => pp.goodsid == goodTemp.Id).FirstOrDefault();
                            if (pStack.quantity - pStack.lockquantity > 0)
                            {
                                if (CurrUserLogin.Mstep == "退货")
                                {
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        btn.Enabled = false;
                                    }
                                    pStack.lockquantity--;
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    btn.Text += "  还剩" + goodTemp.GuqingNum + "份";
                                    myGood = true;
                                }
                                else
                                {
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        btn.Enabled = false;
                                    }
                                    pStack.lockquantity++;
                                    goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                    if (goodTemp.GuqingNum <= 0)
                                    {
                                        btn.Enabled = false;
                                        btn.Text += "    已售空";
                                    }
                                    else
                                    {
                                        btn.Text += "  还剩" + goodTemp.GuqingNum + "份";
                                    }
                                    btn.TextAlign = ContentAlignment.BottomLeft;
                                    myGood = true;
                                }
                            }
                            else
                            {
                                goodTemp.GuqingNum = (pStack.quantity - pStack.lockquantity);
                                if (goodTemp.GuqingNum <= 0)
                                {
                                    btn.Enabled = false;
                                }
                                btn.Text += "    已售空";
                                btn.TextAlign = ContentAlignment.BottomLeft;
                                myGood = false;
                            }

                            var mlist = new List<MutilColor>();
                            if (goodTemp.PosPromotionId > 0)
                            {
                                MutilColor promotionSegment = new MutilColor();
                                promotionSegment.Text = goodTemp.PromotionName;
                                promotionSegment.Alignment = ContentAlignment.TopLeft;
                                promotionSegment.DefaultColor = Color.White;
                                promotionSegment.DisableColor = Color.White;
                                promotionSegment.HoverColor = Color.White;
                                promotionSegment.PressColor = Color.White;
                                promotionSegment.FontSize = MetroButtonSize.Px12;
                                mlist.Add(promotionSegment);
                            }
                            MutilColor textSegment = new MutilColor();
                            textSegment.Text = btn.Text;
                            textSegment.Alignment = ContentAlignment.BottomLeft;
                            textSegment.DefaultColor = Color.White;
                            textSegment.DisableColor = Color.White;
                            textSegment.HoverColor = Color.White;
                            textSegment.PressColor = Color.White;
                            // Here the font size depends only on whether a VIP type is set, not on
                            // the VIP name.
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                            {
                                textSegment.FontSize = MetroButtonSize.Px16;
                            }
                            else
                            {
                                textSegment.FontSize = MetroButtonSize.Px18;
                            }
                            mlist.Add(textSegment);
                            btn.MutilColors = mlist;
                        }
                    }
                    if (myGood)
                    {
                        // AddProd returns the new order line, and the customer display total is
                        // taken from it.
                        RetailProdInfo retailinfo = _frmMainController.AddProd(goodTemp, isNumDlgSuc);
                        // The customer display shows (actual price + flavor price) * quantity of
                        // the line just added.
                        PosCalculate.ShowCustDisTotal(((retailinfo.SalePriceActual + retailinfo.flavor_price) * retailinfo.Quantity), true);
                        // Standards are looked up by the tapped item's id from the copy, even when
                        // a dialog replaced goodTemp.
                        List<GoodTemp> gtem = FrmOnDetaliViewController.GetGoodsStandard(copy.Id);
                        // When the item has two or more standards, the detail view opens next to
                        // the product panel.
                        if (gtem.Count >= 2)
                        {
                            FrmOnDetaliView v = new FrmOnDetaliView(this._frmMainController, this._frmMainController.GetselectGoodsInfo());
                            v.Tag = this._frmMainController.GetselectGoodsInfo();
                            // The detail view sits to the right of the left panel, 55 pixels below
                            // the top of the POS panel, and is as tall as the product view.
                            v.Left = this._pnlPos.Left + this._pnlLeft.Width;
                            v.Top = this._pnlPos.Top + 55;
                            v.Height = this._clsProdView.Height;
                            v.Show();
                            // Reading Handle creates the window handle before init and focus run.
                            IntPtr r = v.Handle;
                            v.init();
                            v.txtbox.Focus();
                            v.BringToFront();
                        }
                        // The original copy is restored on the button, so the price, weight and
                        // package choices from this tap are not carried into the next tap.
                        btn.Tag = copy;
                    }
                }
                catch (Exception ex)
                {
                    // Errors inside the tap are shown to the cashier with the full exception text,
                    // and the tap ends there.
                    string errText = "出错，错误原因:" + ex.ToString() + "！";
                    var errDialog = new FrmConfirmDialog();
                    errDialog.SetInit(errText, false);
                    errDialog.ShowDialog();
                    return;
                }
            }
            catch (Exception se)
            {
                WXLog.Error("菜品选择点击【" + ((Button)sender).Text + "】按钮异常", se);
            }
        }

        #region 大类按钮点击事件(小分类和大类模式)
        /// <summary>
        /// 切换菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigButtonClick(object sender, EventArgs e)
        {
            // Big-category click in mode 1. The log line reads the sender before the try block.
            WXLog.Debug("点击了【" + (sender as MetroButton).Text + "】分类按钮");
            try
            {
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }
                // Finished threads are removed once none is running.
                _threads.RemoveAll((Thread v) => !v.IsAlive);

                MetroButton btn = sender as MetroButton;
                DAL.CSPos.Category cat = btn.Tag as DAL.CSPos.Category;
                if (cat == null || Convert.ToInt32(cat.id.ToString()) == -999)
                {
                    return;
                }
                // Only the first row is reset, since in mode 1 big categories are only in _pBig.
                foreach (var item in _pBig.Controls)
                {
                    if (item is MetroButton)
                    {
                        MetroButton b = item as MetroButton;
                        b.ForeColor = Color.FromArgb(93, 93, 93);
                        b.BackgroundImage = Resources.大类;
                    }
                }

                btn.BackgroundImage = Resources.选中;
                btn.ForeColor = Color.FromArgb(255, 255, 255);

                // The clicked category's id becomes small_bigID, and its full name from Name
                // becomes catname.
                small_bigID = cat.id;
                catname = btn.Name;
                // Clicking the already selected big category does not reload its small categories.
                if (big_OldID != small_bigID)
                {
                    // InitDateSmall redraws the small row from page 1 and reloads the products.
                    InitDateSmall(catname);//更新小类时取不到大类信息
                    big_OldID = small_bigID;
                }
            }
            catch (Exception se)
            {
                WXLog.Error("菜品选择点击【" + (sender as MetroButton).Text + "】按钮异常", se);
            }
        }
        /// <summary>
        /// 向上翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigU_Click(object sender, EventArgs e)
        {
            // Previous arrow for big categories in both modes, guarded like the other arrows.
            _frmMainController.NoVisibleChange();
            if (HaveInit)
            {
                return;
            }
            try
            {
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }
                HaveInit = true;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
                {
                    big_pageCurrent--;
                    if (big_pageCurrent <= 0)
                    {
                        big_nCurrent = 0;
                        big_pageCurrent = 1;
                        return;
                    }
                    // In two-row mode, page 2 at 6 per row starts at index 12.
                    big_nCurrent = big_pageSize * 2 * (big_pageCurrent - 1);
                    //修改左翻页,右翻页样式
                    if (big_pageCurrent == 1)
                    {
                        _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                        _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                        _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                        _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
                    }
                    // In this mode the next arrow is _btnSmallD.
                    if (big_pageCurrent == big_pageCount)
                    {
                        _btnSmallD.BackgroundImage = Resources.ShadeBorder_E;

                        _btnSmallD.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnSmallD.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnSmallD.BackgroundImage = Resources.右滑剪头normal;
                        _btnSmallD.BackgroundImageDown = Resources.右滑剪头down;
                        _btnSmallD.BackgroundImageUp = Resources.右滑剪头normal;
                    }
                    // Redrawing selects the first category of the page, and its products are
                    // loaded next.
                    InitBigAndSmallBtn();


                    // Products are merged across the small categories of that first category, or
                    // read by its id when it has none.
                    _pBody.Controls.Clear();//清空当前页面的菜品显示界面
                                            //读取菜品小分类
                    liSmall = _TradeProdBC.ReadSmall(catname, small_bigID);
                    List<GoodTemp> tempBody = new List<GoodTemp>();
                    if (liSmall.Count > 0)
                    {
                        foreach (DAL.CSPos.Category cats in liSmall)
                        {
                            c_cat_id = Convert.ToInt32(cats.id);
                            tempBody.AddRange(_TradeProdBC.ReadBody(c_cat_id, catname));//读取菜品
                        }
                        liBody = tempBody;
                        if (liBody.Count > 0)
                        {
                            InitPageBodyDate();
                        }
                        else
                        {
                            liBody = null;
                        }
                        liSmall = null;
                    }
                    else
                    {
                        c_cat_id = small_bigID;
                        InitDateBody();
                        liSmall = null;
                    }
                }
                else
                {
                    // Mode 1 has one row per page.
                    big_pageCurrent--;
                    if (big_pageCurrent <= 0)
                    {
                        big_nCurrent = 0;
                        big_pageCurrent = 1;
                        return;
                    }
                    // For example, page 2 at 4 per page starts at index 4.
                    big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                    //修改左翻页,右翻页样式
                    if (big_pageCurrent == 1)
                    {
                        _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                        _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                        _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                        _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
                    }
                    if (big_pageCurrent == big_pageCount)
                    {
                        _btnBigD.BackgroundImage = Resources.ShadeBorder_E;

                        _btnBigD.BackgroundImageDown = Resources.ShadeBorder_E;
                        _btnBigD.BackgroundImageUp = Resources.ShadeBorder_E;
                    }
                    else
                    {
                        _btnBigD.BackgroundImage = Resources.右滑剪头normal;
                        _btnBigD.BackgroundImageDown = Resources.右滑剪头down;
                        _btnBigD.BackgroundImageUp = Resources.右滑剪头normal;
                    }

                    // InitBtnBig sets small_bigID and catname from the first category of the new
                    // page.
                    InitBtnBig();
                    // Small categories are reloaded only when the first big category on the new
                    // page changed.
                    if (big_OldID != small_bigID)
                    {
                        InitDateSmall(catname);
                        big_OldID = small_bigID;
                    }
                }
            }
            finally
            {
                HaveInit = false;
            }
        }

        /// <summary>
        /// 向下翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigD_Click(object sender, EventArgs e)
        {
            // This button is active only in mode 1, where big and small categories have separate
            // rows.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                return;
            }
            // Next arrow for big categories in mode 1.
            _frmMainController.NoVisibleChange();
            if (HaveInit)
            {
                return;
            }
            try
            {
                foreach (Thread t in _threads)
                {
                    if (t.IsAlive)
                    {
                        return;
                    }
                }
                HaveInit = true;
                big_pageCurrent++;
                if (big_pageCurrent > big_pageCount)
                {
                    // Past the last page, the index and page fall back to the last page and
                    // nothing is redrawn.
                    big_nCurrent = big_pageSize * (big_pageCount - 1);
                    big_pageCurrent = big_pageCount;
                    return;
                }
                // For example, page 3 at 4 per page starts at index 8.
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                //修改左翻页,右翻页样式
                if (big_pageCurrent == 1)
                {
                    _btnBigU.BackgroundImage = Resources.ShadeBorder_E;

                    _btnBigU.BackgroundImageDown = Resources.ShadeBorder_E;
                    _btnBigU.BackgroundImageUp = Resources.ShadeBorder_E;
                }
                else
                {
                    _btnBigU.BackgroundImage = Resources.左滑剪头normal;
                    _btnBigU.BackgroundImageDown = Resources.左滑剪头down;
                    _btnBigU.BackgroundImageUp = Resources.左滑剪头normal;
                }
                if (big_pageCurrent == big_pageCount)
                {
                    _btnBigD.BackgroundImage = Resources.ShadeBorder_E;

                    _btnBigD.BackgroundImageDown = Resources.ShadeBorder_E;
                    _btnBigD.BackgroundImageUp = Resources.ShadeBorder_E;
                }
                else
                {
                    _btnBigD.BackgroundImage = Resources.右滑剪头normal;
                    _btnBigD.BackgroundImageDown = Resources.右滑剪头down;
                    _btnBigD.BackgroundImageUp = Resources.右滑剪头normal;
                }

                InitBtnBig();
                // Small categories and products reload only when the page's first category differs
                // from big_OldID.
                if (big_OldID != small_bigID)
                {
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
    }
}
#endregion
