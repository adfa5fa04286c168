using belbebex.wpos.App.Common;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;

using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using System.Reflection;
using Newtonsoft.Json;
using System.Threading;
using MetroFramework.Components;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// One controller serves one detail view. It reaches the line being edited only through
    /// _froDetaliView.Retail, so every change here is written straight onto that line object and
    /// shows up wherever the line is held.
    /// </summary>
    public  class FrmOnDetaliViewController
    {
        /// <summary>
        /// Option specs for the current goods as built by InitPages. An extra "other" entry is
        /// appended to it, and the list is then split into liTemp for the unpriced panel and
        /// PriceliTemp for the priced panel.
        /// </summary>
        private List<GoodsSpec> _listGoodsSpecs = new List<GoodsSpec>();//规格标签附件

        /// <summary>
        /// 获取商品的所有可用规格
        /// </summary>
        /// <returns>所有可用规格</returns>
        public static List<GoodsSpec> GetGoods_SpecList(int goodsId)
        {
            // The id must exist in the cached goods list. For an unknown id FirstOrDefault returns
            // null, and reading parentid on the next line throws NullReferenceException.
            var goodsInfolist = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodsId).FirstOrDefault();
            int parentID = goodsInfolist.parentid;
            // Variants share their parent's spec links, so a child goods is looked up through its
            // parent. For example, goods 12 with parentid 10 reads the specs linked to 10, while a
            // top goods with parentid 0 reads its own.
            int shouldShowGoodsID = 0;
            if (parentID != 0)
            {
                shouldShowGoodsID = parentID;
            }
            else
            {
                shouldShowGoodsID = goodsId;
            }

            // Joins the spec table to the goods–spec link table on spec id and keeps the specs
            // linked to the chosen goods. A spec linked twice appears twice in the result.
            var query = (from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs
                         join ggsr in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs on gs.id equals ggsr.goodsspecid
                         where ggsr.goodsid == shouldShowGoodsID
                         select gs).AsEnumerable();

            List<GoodsSpec> result = new List<GoodsSpec>();
            // If no spec is linked, the method falls back to every spec in the catalogue.
            // Skip(0).Take(Count).ToList() gives a new list with all of them, so the later Add of
            // the "other" entry in InitPages does not grow the cached catalogue list.
            if (query.Count() == 0)
            {
                result = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Skip(0).Take(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Count).ToList();
            }
            else
            {
                result = query.ToList();
            }

            return result;
        }

        //获取规格
        public static List<GoodsSpec> GetGoods_SpecList2(int goodsId)
        {
            // Unlike GetGoods_SpecList, this looks only at links of goodsId itself. It has no
            // parent redirect and no fall-back to the whole catalogue, and it returns an empty
            // list when nothing is linked.
            var query = (from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs
                         join ggsr in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs on gs.id equals ggsr.goodsspecid
                         where ggsr.goodsid == goodsId
                         select gs).AsEnumerable();
            List<GoodsSpec> GoodsSpecs = new List<GoodsSpec>();
            if (query != null && query.Count() > 0)
            {
                 GoodsSpecs = query.ToList();
            }
            return GoodsSpecs;
        }

        /// <summary>
        /// Builds the variant family of a goods: the top goods plus every goods whose parentid
        /// points at it, whichever family member is passed. For example, with 10 (parentid 0) and
        /// children 11 and 12, passing 10 or 11 both yield 10, 11 and 12 before menu filtering. An
        /// unknown id returns an empty list.
        /// </summary>
        public static List<GoodTemp> GetGoodsStandard(int goodsid)
        {
            List<Goods> goodsList = new List<Goods>();
            List<GoodTemp> variants = new List<GoodTemp>();
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodsid).FirstOrDefault();
            if (goods != null)
            {
                if (goods.parentid == 0)
                {
                    var mainGoods =
                        from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                        where gs.id == goodsid || gs.parentid == goodsid
                        select gs;

                    goodsList = mainGoods.ToList();
                }
                else
                {
                    // For a child goods the parent must be in the cache. Otherwise
                    // mainGoods.FirstOrDefault() is null and reading .id in the next query throws.
                    var mainGoods = from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                 where gs.id == goods.parentid
                                 select gs;
                    var familyGoods = from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                where gs.id == mainGoods.FirstOrDefault().id || gs.parentid == mainGoods.FirstOrDefault().id
                                select gs;
                    goodsList = familyGoods.ToList();
                }
                ReadAllOpt.RepeatCheckPromotion();
                foreach (var g in goodsList)
                {
                    TradeProdBC tradeBC = new TradeProdBC();
                    // A Menu_Id of zero or less turns the menu filter off. Otherwise only goods
                    // accepted by TradeProdBC.CheckMenu become buttons, and a new TradeProdBC is
                    // created for each goods.
                    if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || tradeBC.CheckMenu(g))
                    {
                        // Each kept goods is wrapped in a GoodTemp and run through CheckPromotion.
                        // The wrapped GoodTemp later becomes the button's Tag in GoodsStandard.
                        GoodTemp gd = new GoodTemp(g);
                        tradeBC.CheckPromotion(gd);
                        // Every variant gets the unit name of the goods that was passed in, not
                        // its own unit name.
                        gd.UnitName = goods.goodsunitname;
                        variants.Add(gd);
                    }
                }
            }

            return variants;
        }

        #region 属性
        /// <summary>
        /// The detail form that owns the three panels, the action buttons (gift, price change,
        /// discount) and the Retail line being edited.
        /// </summary>
        private FrmOnDetaliView _froDetaliView;
        /// <summary>
        /// Panel for specs without a price, plus the remark entry. It is laid out in three 80 px
        /// columns with five rows per page.
        /// </summary>
        private Panel _panelthree;//无价口味附件
        /// <summary>
        /// Panel for specs with a price. It is laid out in two 130 px columns with priceline rows
        /// per page.
        /// </summary>
        private Panel _periceFlavorPanel; //有价口味附件
        /// <summary>
        /// Panel for product variants. It is laid out in two 130 px columns with three rows per
        /// page.
        /// </summary>
        private Panel _metroPnlStandard; //规格附件
        /// <summary>
        /// Specs already chosen on the line, used only to highlight buttons. It starts as the same
        /// list object as Retail.GoodsSpecs, so specs that BigButtonClick adds to or removes from
        /// that list are seen here.
        /// </summary>
        private List<GoodsSpec> _chooseGoodsSpecs = new List<GoodsSpec>();
        #endregion

        public FrmOnDetaliViewController(FrmOnDetaliView froDetaliView)
        {
            // Keeps references to the view's panels. The layout methods add buttons to these, and
            // InitBtnSpec clears them before each page.
            _froDetaliView = froDetaliView;
            _panelthree = froDetaliView.panelthree;
            _periceFlavorPanel = froDetaliView.metroPanel2;
            _metroPnlStandard = froDetaliView.metroPnlStandard;
            _chooseGoodsSpecs = froDetaliView.Retail.GoodsSpecs;

            // InitPages runs here only when the line allows gifting, discounting or a price
            // change, or carries a FreeGoodsId. Otherwise the constructor fills no panel.
            if (froDetaliView.Retail.IsCanGive || froDetaliView.Retail.IsDscOpen || froDetaliView.Retail.IsPriceOpen || froDetaliView.Retail.FreeGoodsId != 0)
            {
                
                InitPages();
            }
            // When the line has no chosen spec, the matching entry in CurrRetailProdInfo (matched
            // by RecOrder) gets its current prices copied into the *Prim fields. BigButtonClick
            // restores from these fields when a zero-priced gift line loses a priced spec.
            if (froDetaliView.Retail.GoodsSpecs == null || froDetaliView.Retail.GoodsSpecs.Count == 0)
            {
                var r = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.RecOrder == froDetaliView.Retail.RecOrder).FirstOrDefault();
                if (r != null)
                {
                    r.SalePricePrim = r.SalePrice;
                    r.SalePriceActualPrim = r.SalePriceActual;
                    r.PrimeSalePricePrim = r.PrimeSalePrice;
                }
            }
            try
            {
                // The setting is accepted only within 5..30 rows. An out-of-range value, or any
                // exception while reading the setting, leaves the default of 10.
                var pl = ServiceLocator.CustomSettings.CashierSetting.Priceline;
                if (pl >= 5 && pl <= 30)
                {
                    priceline = pl;
                }
                
            }
            catch (Exception)
            {
            }
        }


        #region 字段
       


        /// <summary>
        /// Buttons per row for the variant panel, equal to panel width divided by _priceProdBtnW
        /// (130). It is set by StandardInitPageDate.
        /// </summary>
        int _standardbigPageSize = 0; //一页显示的商品数量
        /// <summary>
        /// Number of variants in _listGoods, taken in InitPages. It bounds the page slice in
        /// InitBtnSpec(2).
        /// </summary>
        int _standardbigNMax = 0; //所有商品的数量
        /// <summary>
        /// Rows needed for all variants, equal to the ceiling of _standardbigNMax /
        /// _standardbigPageSize.
        /// </summary>
        int _standardbigPageCount = 1; //分页数，每页显示_bigPageSize所定义的总数，会导致最后一页不足数，需求少后面补

        /// <summary>
        /// Current variant page. It starts at 1, and InitBtnSpec uses (page-1) to find the first
        /// item of the slice.
        /// </summary>
        int _standardbigPageCurrent = 0; //当前页码

        int _standardbigNCurrent = 0;    //记录当前商品查询所在位置.

        /// <summary>
        /// Variant pages of three rows each, never below 1. A value of 1 suppresses the arrow
        /// buttons.
        /// </summary>
        int _standardPageTotal = 1;       //分页合总页数. 

        int _standardProdBtnW = 130;         //商品按钮的宽度

        /// <summary>
        /// Buttons per row for the unpriced panel, equal to panel width divided by ProdBtnW (80).
        /// </summary>
        int _bigPageSize = 0; //一页显示的商品数量
        /// <summary>
        /// Count of liTemp, set in InitPages. It bounds the unpriced page slice.
        /// </summary>
        int _bigNMax = 0; //所有商品的数量
        int _bigPageCount = 1; //分页数，每页显示_bigPageSize所定义的总数，会导致最后一页不足数，需求少后面补

        /// <summary>
        /// Current unpriced page, starting at 1 and moved by metroBtnPrePage_Click and
        /// metroBtnNextPage_Click.
        /// </summary>
        int _bigPageCurrent = 0; //当前页码

        int _bigNCurrent = 0;    //记录当前商品查询所在位置.

        /// <summary>
        /// Unpriced pages of five rows each, never below 1.
        /// </summary>
        int _nPageTotal = 1;       //分页合总页数. 

        int _nCurrPageMax = 0;   //当前页，最大控件数。

        /// <summary>
        /// Width of unpriced spec buttons and of every arrow button, in pixels.
        /// </summary>
        int ProdBtnW = 80;         //商品按钮的宽度
        /// <summary>
        /// Maximum characters shown on a spec button. Longer spec names show only their last
        /// FontCount characters.
        /// </summary>
        int FontCount = 4;//按钮字数
        /// <summary>
        /// Height of every button. InitBtnSpec lowers it to 31 on short screens, and nothing in
        /// this class raises it back.
        /// </summary>
        int ClsBtnH = 43; //按钮高度
        /// <summary>
        /// Rows per priced page. The constructor may replace it with the cashier setting.
        /// </summary>
        int priceline = 10;//有价口味行数


        /// <summary>
        /// Buttons per row for the priced panel, equal to panel width divided by _priceProdBtnW.
        /// </summary>
        int _pricebigPageSize = 0; //一页显示的商品数量
        /// <summary>
        /// Count of PriceliTemp, set in InitPages.
        /// </summary>
        int _pricebigNMax = 0; //所有商品的数量总和
        int _pricebigPageCount = 1; //分页数，每页显示_bigPageSize所定义的总数，会导致最后一页不足数，需求少后面补

        /// <summary>
        /// Current priced page, starting at 1.
        /// </summary>
        int _pricebigPageCurrent = 0; //当前页码

        int _pricebigNCurrent = 0;    //记录当前商品查询所在位置.

        /// <summary>
        /// Width of priced spec buttons and variant buttons, and the divisor for both of their row
        /// sizes.
        /// </summary>
        int _priceProdBtnW = 130;         //商品按钮的宽度
        /// <summary>
        /// Priced pages of priceline rows each, never below 1.
        /// </summary>
        int _pricenPageTotal = 1;       //分页合总页数. 

        #endregion

        #region 事件



        #region 初始化

        /// <summary>
        /// Specs for the unpriced panel. In table or takeaway mode it is the very list object
        /// _listGoodsSpecs, holding every spec.
        /// </summary>
        List<GoodsSpec> liTemp = new List<GoodsSpec>();
        /// <summary>
        /// Specs with a positive price for the priced panel. InitPages never clears it, so it keeps
        /// its previous contents whenever it is not refilled.
        /// </summary>
        List<GoodsSpec> PriceliTemp = new List<GoodsSpec>();
        /// <summary>
        /// Variant family from GetGoodsStandard. It also keeps its previous value whenever
        /// InitPages skips the lookup.
        /// </summary>
        List<GoodTemp> _listGoods = new List<GoodTemp>();
        /// <summary>
        /// Rebuilds all three panels for the line's current GoodsId. It is called from the
        /// constructor and again after a variant switch, once GoodsId has been changed.
        /// </summary>
        public void InitPages()
        {
            // Package lines get no option specs, only the "other" entry added below.
            if (!_froDetaliView.Retail.IsPackage)
            {
                _listGoodsSpecs = GetGoods_SpecList(_froDetaliView.Retail.GoodsId);
            }
            else
            {
                _listGoodsSpecs = new List<GoodsSpec>();
            }

            // Variants are offered only for an ordinary line: not a package part, not free, not
            // weighed and not in takeaway mode. Otherwise _listGoods is not refreshed.
            if (!_froDetaliView.Retail.IsPackageRetail && !_froDetaliView.Retail.IsFree && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway&&!_froDetaliView.Retail.isTiWeight)
            {
                _listGoods = GetGoodsStandard(_froDetaliView.Retail.GoodsId);
            }
            _standardbigNMax = _listGoods.Count;
            // Extra entry with only goodsspectype set. A null-valued price puts it in the unpriced
            // list, and a non-positive id makes its button open the remark dialog through
            // BeiZhuClick.
            GoodsSpec other = new GoodsSpec();
            other.goodsspectype = "其它";
            _listGoodsSpecs.Add(other);
            if (_listGoodsSpecs != null)
            {
                // In table-launch or takeaway mode every spec, priced or not, goes to the unpriced
                // panel, and BigButtonClick zeroes the price on click. Only in the other modes are
                // specs split by price.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable|| CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    liTemp = _listGoodsSpecs;
                }
                else
                {
                    liTemp = _listGoodsSpecs.FindAll(p => p.price == 0 || !p.price.HasValue);
                    if (!_froDetaliView.Retail.isTiWeight)
                    {
                        // Weighed lines get no priced specs. PriceliTemp then keeps its earlier
                        // contents.
                        PriceliTemp = _listGoodsSpecs.FindAll(p => p.price > 0 && p.price.HasValue);
                    }
                    
                }
                _bigNMax = liTemp.Count;
                _pricebigNMax = PriceliTemp.Count;
            }
            else
            {
                _bigNMax = 0;
                _pricebigNMax = 0;
            }
            // With at most one variant and no priced spec, the form shrinks to its left panel and
            // the priced panel is hidden.
            if (_listGoods.Count <= 1 && PriceliTemp.Count == 0)
            {
                _froDetaliView.Width = _froDetaliView.pnlleft.Width ;
                _froDetaliView.priceFlaverpanel.Visible = false;
                _froDetaliView.priceFlaverpanel.BackColor = Color.Beige;
            }
            if (_listGoods.Count > 1)
            {
                // Invoke runs the pager on the view's UI thread and waits for it. The order is
                // variants, then priced specs, then unpriced specs, and the unpriced pager runs on
                // every call.
                _froDetaliView.Invoke(new ThreadStart(delegate ()
                {
                    StandardInitPageDate();
                }));
            }
            else {
                // With one variant or none, the variant panel is undocked instead of being filled.
                _froDetaliView.metroPnl.Dock= DockStyle.None;
            }
            if (PriceliTemp.Count > 0)
            {
                _froDetaliView.Invoke(new ThreadStart(delegate ()
                {
                    priceInitPageDate();
                }));
            }
            else {
                // With no priced spec, the priced panel is emptied and its caption hidden.
                _froDetaliView.metroPanel2.Controls.Clear();
                _froDetaliView.metroLabel2.Visible = false;        
            }
            
            _froDetaliView.Invoke(new ThreadStart(delegate ()
            {
                NopriceInitPageDate();
            }));
        }
        /// <summary>
        /// 规格分页
        /// </summary>
        private void StandardInitPageDate()
        {
            // Derives variant paging from the panel width. For example, a 272 px panel gives
            // 272/130 = 2 buttons per row, so 7 variants need 4 rows and ceil(4/3) = 2 pages. A
            // panel narrower than 130 px makes the row size 0, and the % below throws
            // DivideByZeroException.
            int wwidth = _metroPnlStandard.Width;
            _standardbigPageSize = wwidth / _priceProdBtnW;

            _standardbigPageCount = (_standardbigNMax % _standardbigPageSize > 0) ? ((_standardbigNMax / _standardbigPageSize) + 1) : (_standardbigNMax / _standardbigPageSize);
            // Math.Ceiling of rows/3.0 gives the page count, and a result of 0 (no variants) is
            // raised to 1 so the arrows stay hidden.
            _standardPageTotal = (int)(Math.Ceiling(_standardbigPageCount / (3.0))) == 0 ? 1 : (int)(Math.Ceiling(_standardbigPageCount / (3.0)));

            if (_standardbigNMax % _standardbigPageSize > 0)
            {
                _standardbigPageCount++;
            }
            // Every rebuild resets to the first page and then draws it with InitBtnSpec(2).
            _standardbigPageCurrent = 1;
            _standardbigNCurrent = 0;

            InitBtnSpec(2);
        }

        /// <summary>
        /// 无价口味分页
        /// </summary>
        private void NopriceInitPageDate()
        {
            // Same scheme for unpriced specs with 80 px buttons and five rows per page. For
            // example, a 300 px panel gives 3 per row, so 17 specs need 6 rows and ceil(6/5) = 2
            // pages. A panel under 80 px makes the row size 0, and % throws.
            int wwidth = _panelthree.Width;
            _bigPageSize = wwidth / ProdBtnW;

            _bigPageCount = (_bigNMax % _bigPageSize > 0) ? ((_bigNMax / _bigPageSize) + 1) : (_bigNMax / _bigPageSize);
            _nPageTotal = (int)(Math.Ceiling(_bigPageCount / (5.0)))== 0?1: (int)(Math.Ceiling(_bigPageCount / (5.0)));

            if (_bigNMax % _bigPageSize > 0)
            {
                _bigPageCount++;
            }
            _bigPageCurrent = 1;
            _bigNCurrent = 0;

            InitBtnSpec(0);
        }
        /// <summary>
        /// 有价口味分页
        /// </summary>
        private void priceInitPageDate()
        {

            // Priced options use 130 px buttons and priceline rows per page, so the page total
            // divides by priceline.
            int wwidth = _periceFlavorPanel.Width;
            // With 130 px buttons and priceline rows per page, a 272 px panel gives 2 per row.
            // With 25 priced specs that is 13 rows, and with priceline 10 that is 2 pages.
            _pricebigPageSize = wwidth / _priceProdBtnW;

            _pricebigPageCount = (_pricebigNMax % _pricebigPageSize > 0) ? ((_pricebigNMax / _pricebigPageSize) + 1) : (_pricebigNMax / _pricebigPageSize);
            _pricenPageTotal = (int)(Math.Ceiling(_pricebigPageCount / ((double)priceline))) == 0 ? 1 : (int)(Math.Ceiling(_pricebigPageCount / ((double)priceline)));
            if (_pricebigNMax % _pricebigPageSize > 0)
            {
                _pricebigPageCount++;
            }
            _pricebigPageCurrent = 1;
            _pricebigNCurrent = 0;

            InitBtnSpec(1);
        }

        /// <summary>
        /// Draws one page of a panel chosen by value: 1 for priced specs, 0 for unpriced specs,
        /// anything else for variants. Each branch clears the panel, copies the current page's
        /// slice into a local list, may lower the button height, and hands the slice to that
        /// panel's layout method.
        /// </summary>
        private void InitBtnSpec(int value)
        {
            var goodsTitem = new List<GoodTemp>();

            List<GoodsSpec> spec = new List<GoodsSpec>();
            if (value == 1)
            {
                WXLog.Info("开始初始化有价口味");
                _periceFlavorPanel.Controls.Clear();
                int maxNum = 0;
                // The slice runs from (page-1)*rowSize*priceline up to the smaller of
                // page*rowSize*priceline and the item count. For example, with 2 per row,
                // priceline 10 and 25 specs, page 1 holds items 0..19 and page 2 holds items
                // 20..24.
                if (((priceline * _pricebigPageCurrent) * _pricebigPageSize) > _pricebigNMax)
                {
                    maxNum = _pricebigNMax;
                }
                else
                {
                    maxNum = (priceline * _pricebigPageCurrent) * _pricebigPageSize;
                }
                int minNum = (_pricebigPageCurrent - 1) * _pricebigPageSize * priceline;
                for (int i = minNum; i < maxNum; i++)
                {
                    // The extra index check keeps the copy inside PriceliTemp even if
                    // _pricebigNMax were larger than the list.
                    if (i < PriceliTemp.Count)
                    {
                        spec.Add(PriceliTemp[i]);

                    }
                }
                _froDetaliView.priceFlaverpanel.BackColor = Color.FromArgb(170, 91, 2);
                _froDetaliView.priceFlaverpanel.Visible = true;
                _froDetaliView.metroLabel2.Visible = true;
                // The first entry of Screen.AllScreens decides the height. At 768 px or less, with
                // more than 14 buttons on the page, the height drops to 31 px, and later redraws
                // by this controller keep that value.
                var workingArea = System.Windows.Forms.Screen.AllScreens;
                var workingRectangle = new System.Drawing.Rectangle();
                workingRectangle = workingArea[0].Bounds;
                int screenHeight= workingRectangle.Height;//获取显示器的高.
                if (screenHeight <= 768 && spec.Count > 14)
                {
                    ClsBtnH = 31;
                }
                PriveFlavor(spec);
            }
            else if (value == 0)
            {
                WXLog.Info("开始初始化无价口味");
                _panelthree.Controls.Clear();
                int maxNum = 0;
                // The unpriced slice uses five rows per page. For example, with 3 per row and 17
                // specs, page 1 holds items 0..14 and page 2 holds items 15..16.
                if (((5 * _bigPageCurrent) * _bigPageSize) > _bigNMax)
                {
                    maxNum = _bigNMax;
                }
                else
                {
                    maxNum = (5 * _bigPageCurrent) * _bigPageSize;
                }
                int minNum = (_bigPageCurrent - 1) * _bigPageSize * 5;
                for (var i = minNum; i < maxNum; i++)
                {
                    // There is no bounds check here. The slice stays inside liTemp because
                    // InitPages set _bigNMax to liTemp.Count.
                    spec.Add(liTemp[i]);

                }
                var workingArea = System.Windows.Forms.Screen.AllScreens;
                var workingRectangle = new System.Drawing.Rectangle();
                workingRectangle = workingArea[0].Bounds;
                int screenHeight = workingRectangle.Height;//获取显示器的高.
                if (screenHeight <= 768 && spec.Count > 14)
                {
                    ClsBtnH = 31;
                }
                NoPriveFlavor(spec);
            }
            else {
                WXLog.Info("开始初始化规格");
                _metroPnlStandard.Controls.Clear();
                int maxNum = 0;
                // The variant slice uses three rows per page and is bounded by _standardbigNMax,
                // which InitPages took from _listGoods.Count.
                if (((3 * _standardbigPageCurrent) * _standardbigPageSize) > _standardbigNMax)
                {
                    maxNum = _standardbigNMax;
                }
                else
                {
                    maxNum = (3 * _standardbigPageCurrent) * _standardbigPageSize;
                }
                int minNum = (_standardbigPageCurrent - 1) * _standardbigPageSize * 3;
                for (var i = minNum; i < maxNum; i++)
                {
                    goodsTitem.Add(_listGoods[i]);
                }
                // The priced panel is shown again with its active colour even when only variants
                // are drawn, because variant changes need that area visible.
                _froDetaliView.priceFlaverpanel.BackColor = Color.FromArgb(170, 91, 2);
                _froDetaliView.priceFlaverpanel.Visible = true;
                var workingArea = System.Windows.Forms.Screen.AllScreens;
                var workingRectangle = new System.Drawing.Rectangle();
                workingRectangle = workingArea[0].Bounds;
                int screenHeight = workingRectangle.Height;//获取显示器的高.
                if (screenHeight <= 768 && goodsTitem.Count > 14)
                {
                    ClsBtnH = 31;
                }
                GoodsStandard(goodsTitem);
            }


        }
        /// <summary>
        /// Lays out variants in two columns. Item k is placed at i = k+2, which gives row k/2 and
        /// column k%2; for example, item 3 lands in row 1, column 1. The loop runs one step past
        /// the last item to place the page arrows.
        /// </summary>
        private void GoodsStandard(List<GoodTemp> liTemp)
        {

            for (int i = 2; i < liTemp.Count + 3; i++)
            {
                if (i >= liTemp.Count + 2)
                {
                    // Arrows appear only when there is more than one page. The first page gets
                    // only '->', the last page only '<-', and middle pages get both. They sit on
                    // row 3, under the three item rows.
                    if (1 != _standardPageTotal)
                    {
                        if (_standardbigPageCurrent == 1 && _standardbigPageCurrent < _standardPageTotal)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (3 * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(_standardpricemetroBtnNextPage_Click);
                            btn.TabStop = false;
                            _metroPnlStandard.Invoke(new MethodInvoker(() =>
                            {
                                _metroPnlStandard.SuspendLayout();
                                _metroPnlStandard.Controls.Add(btn);
                                _metroPnlStandard.ResumeLayout();
                            }));
                        }
                        else if (_standardbigPageCurrent == _standardPageTotal && _standardbigPageCurrent > 1)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = 3 * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(_standardpricemetroBtnPrePage_Click);
                            btn.TabStop = false;
                            _metroPnlStandard.Invoke(new MethodInvoker(() =>
                            {
                                _metroPnlStandard.SuspendLayout();
                                _metroPnlStandard.Controls.Add(btn);
                                _metroPnlStandard.ResumeLayout();
                            }));
                        }
                        else
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = 3 * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(_standardpricemetroBtnPrePage_Click);
                            btn.TabStop = false;
                            _metroPnlStandard.Invoke(new MethodInvoker(() =>
                            {
                                _metroPnlStandard.SuspendLayout();
                                _metroPnlStandard.Controls.Add(btn);
                                _metroPnlStandard.ResumeLayout();
                            }));
                            btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (3 * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(_standardpricemetroBtnNextPage_Click);
                            btn.TabStop = false;
                            _metroPnlStandard.Invoke(new MethodInvoker(() =>
                            {
                                _metroPnlStandard.SuspendLayout();
                                _metroPnlStandard.Controls.Add(btn);
                                _metroPnlStandard.ResumeLayout();
                            }));
                        }
                    }

                }
                else
                {
                    MetroButton btn = new MetroButton();
                    btn.Text = liTemp[i - 2].StandardName;
                    btn.Padding = new Padding(0);
                    btn.UseCustomForeColor = true;
                    btn.UseCustomBackColor = true;
                    // The button of the variant currently on the line, matched by GoodsId, is
                    // highlighted in the chosen colour.
                    if (_froDetaliView.Retail.GoodsId == liTemp[i - 2].Id)
                    {
                       
                        btn.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                    }
                    else
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                    }
                    btn.ForeColor = System.Drawing.Color.White;
                    btn.FontSize = MetroButtonSize.Px16;
                    btn.FontWeight = MetroButtonWeight.Regular;
                    btn.Margin = new Padding(1);
                    // The Tag carries the GoodTemp that _standardBigButtonClick reads back and
                    // that its recolour loop compares by Id.
                    btn.Tag = liTemp[i - 2];
                    btn.Size = new System.Drawing.Size(_priceProdBtnW, ClsBtnH);
                    btn.Top = ((i / 2) - 1) * (ClsBtnH + 6) + 3;
                    btn.Left = (i % 2) * (_priceProdBtnW + 6) + 3;
                    // Variants without a positive Id get a button but no click handler.
                    if (liTemp[i - 2].Id > 0)
                    {
                        btn.Click += new EventHandler(_standardBigButtonClick);
                    }
                    btn.TabStop = false;
                    // The button is added on the panel's own thread. Suspending layout around the
                    // add avoids a relayout pass for each button.
                    _metroPnlStandard.Invoke(new MethodInvoker(() =>
                    {
                        _metroPnlStandard.SuspendLayout();
                        _metroPnlStandard.Controls.Add(btn);
                        _metroPnlStandard.ResumeLayout();
                    }));

                }
            }

        }
        /// <summary>
        /// Lays out unpriced specs in three columns of 80 px. Item k is placed at i = k+3, which
        /// gives row k/3 and column k%3; for example, item 4 lands in row 1, column 1. The
        /// iterations past the last item place the arrows.
        /// </summary>
        private void NoPriveFlavor(List<GoodsSpec> liTemp)
        {

            for (int i = 3; i < liTemp.Count + 5; i++)
            {
                if (i >= liTemp.Count + 3)
                {
                    // Arrows follow the same first, middle and last page rule as the variant
                    // panel, but sit on row 5, under the five item rows.
                    if (1 != _nPageTotal)
                    {
                        if (_bigPageCurrent == 1 && _bigPageCurrent < _nPageTotal)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (5 * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(metroBtnNextPage_Click);
                            btn.TabStop = false;
                            _panelthree.Invoke(new MethodInvoker(() =>
                            {
                                _panelthree.SuspendLayout();
                                _panelthree.Controls.Add(btn);
                                _panelthree.ResumeLayout();
                            }));
                        }
                        else if (_bigPageCurrent == _nPageTotal && _bigPageCurrent > 1)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = 5 * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(metroBtnPrePage_Click);
                            btn.TabStop = false;
                            _panelthree.Invoke(new MethodInvoker(() =>
                            {
                                _panelthree.SuspendLayout();
                                _panelthree.Controls.Add(btn);
                                _panelthree.ResumeLayout();
                            }));
                        }
                        else
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = 5 * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(metroBtnPrePage_Click);
                            btn.TabStop = false;
                            _panelthree.Invoke(new MethodInvoker(() =>
                            {
                                _panelthree.SuspendLayout();
                                _panelthree.Controls.Add(btn);
                                _panelthree.ResumeLayout();
                            }));
                            btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54); ;
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (5 * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(metroBtnNextPage_Click);
                            btn.TabStop = false;
                            _panelthree.Invoke(new MethodInvoker(() =>
                            {
                                _panelthree.SuspendLayout();
                                _panelthree.Controls.Add(btn);
                                _panelthree.ResumeLayout();
                            }));
                        }
                    }
                }
                else
                {
                    MetroButton btn = new MetroButton();
                    // Long spec names keep only their last FontCount characters. For example,
                    // "abcdefg" (length 7) gives Substring(3, 4) = "defg", while names of four
                    // characters or fewer are shown untrimmed.
                    int btnWM = liTemp[i - 3].goodsspectype.Trim().Length;
                    if (btnWM > FontCount)
                    {
                        btn.Text = liTemp[i - 3].goodsspectype.Trim().Substring(btnWM - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = liTemp[i - 3].goodsspectype;
                    }

                    btn.Padding = new Padding(0);
                    // The button Name keeps the full spec type even when the label is cut.
                    btn.Name = liTemp[i - 3].goodsspectype;
                    btn.UseCustomForeColor = true;
                    btn.UseCustomBackColor = true;

                    // A spec is highlighted when its id is in _chooseGoodsSpecs. A null list
                    // highlights nothing.
                    GoodsSpec specChosen = _chooseGoodsSpecs == null ? null : _chooseGoodsSpecs.FindAll(p => p.id == liTemp[i - 3].id).FirstOrDefault();
                    if (_chooseGoodsSpecs != null && specChosen != null)
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                    }
                    else
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                    }
                    btn.ForeColor = System.Drawing.Color.White;
                    btn.FontSize = MetroButtonSize.Px16;
                    btn.FontWeight = MetroButtonWeight.Regular;
                    btn.Margin = new Padding(1);
                    btn.Tag = liTemp[i - 3];
                    btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                    btn.Top = ((i / 3) - 1) * (ClsBtnH + 6) + 3;
                    btn.Left = (i % 3) * (ProdBtnW + 6) + 3;
                    // Specs with a positive id toggle through BigButtonClick. Anything else, such
                    // as the "other" entry, opens the remark dialog.
                    if (liTemp[i - 3].id > 0)
                    {
                        btn.Click += new EventHandler(BigButtonClick);
                    }
                    else
                    {
                        btn.Click += new EventHandler(BeiZhuClick);
                    }
                    btn.TabStop = false;
                    _panelthree.Invoke(new MethodInvoker(() =>
                    {
                        _panelthree.SuspendLayout();
                        _panelthree.Controls.Add(btn);
                        _panelthree.ResumeLayout();
                    }));

                }
            }
        }

        /// <summary>
        /// Lays out priced specs in two 130 px columns, placing item k at row k/2 and column k%2,
        /// with the label "type ￥price". The loop runs eight steps past the last item, and those
        /// steps place the arrows on row priceline.
        /// </summary>
        private void PriveFlavor(List<GoodsSpec> liTemp)
        {

            for (int i = 2; i < liTemp.Count + 10; i++)
            {
                if (i >= liTemp.Count + 2)
                {
                    // The arrow rule is the same as in the other panels, using the priced paging
                    // fields.
                    if (1 != _pricenPageTotal)
                    {
                        if (_pricebigPageCurrent == 1 && _pricebigPageCurrent < _pricenPageTotal)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (priceline * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(pricemetroBtnNextPage_Click);
                            btn.TabStop = false;
                            _periceFlavorPanel.Invoke(new MethodInvoker(() =>
                            {
                                _periceFlavorPanel.SuspendLayout();
                                _periceFlavorPanel.Controls.Add(btn);
                                _periceFlavorPanel.ResumeLayout();
                            }));
                        }
                        else if (_pricebigPageCurrent == _pricenPageTotal && _pricebigPageCurrent > 1)
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = priceline * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(pricemetroBtnPrePage_Click);
                            btn.TabStop = false;
                            _periceFlavorPanel.Invoke(new MethodInvoker(() =>
                            {
                                _periceFlavorPanel.SuspendLayout();
                                _periceFlavorPanel.Controls.Add(btn);
                                _periceFlavorPanel.ResumeLayout();
                            }));
                        }
                        else
                        {
                            MetroButton btn = new MetroButton();
                            btn.Text = "<-";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = priceline * (ClsBtnH + 6) + 3;
                            btn.Left = 3;
                            btn.Click += new EventHandler(pricemetroBtnPrePage_Click);
                            btn.TabStop = false;
                            _periceFlavorPanel.Invoke(new MethodInvoker(() =>
                            {
                                _periceFlavorPanel.SuspendLayout();
                                _periceFlavorPanel.Controls.Add(btn);
                                _periceFlavorPanel.ResumeLayout();
                            }));
                            btn = new MetroButton();
                            btn.Text = "->";
                            btn.Padding = new Padding(0);
                            btn.UseCustomForeColor = true;
                            btn.UseCustomBackColor = true;
                            btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                            btn.ForeColor = System.Drawing.Color.White;
                            btn.FontSize = MetroButtonSize.Px16;
                            btn.FontWeight = MetroButtonWeight.Regular;
                            btn.Margin = new Padding(1);
                            btn.Size = new System.Drawing.Size(ProdBtnW, ClsBtnH);
                            btn.Top = (priceline * (ClsBtnH + 6)) + 3;
                            btn.Left = (2) * (ProdBtnW + 6) + 3;
                            btn.Click += new EventHandler(pricemetroBtnNextPage_Click);
                            btn.TabStop = false;
                            _periceFlavorPanel.Invoke(new MethodInvoker(() =>
                            {
                                _periceFlavorPanel.SuspendLayout();
                                _periceFlavorPanel.Controls.Add(btn);
                                _periceFlavorPanel.ResumeLayout();
                            }));
                        }
                    }
                }
                else
                {
                    MetroButton btn = new MetroButton();
                    int btnWM = liTemp[i - 2].goodsspectype.Trim().Length;
                    if (btnWM > FontCount)
                    {
                        // The price is appended after the cut name. For example, "abcdefg" priced
                        // 3 is shown as "defg ￥3".
                        btn.Text = liTemp[i - 2].goodsspectype.Trim().Substring(btnWM - FontCount, FontCount) + " ￥" + liTemp[i - 2].price;
                    }
                    else
                    {
                        btn.Text = liTemp[i - 2].goodsspectype + " ￥" + liTemp[i - 2].price;
                    }

                    btn.Padding = new Padding(0);
                    btn.Name = liTemp[i - 2].goodsspectype;
                    btn.UseCustomForeColor = true;
                    btn.UseCustomBackColor = true;

                    GoodsSpec specChosen = _chooseGoodsSpecs == null ? null : _chooseGoodsSpecs.FindAll(p => p.id == liTemp[i - 2].id).FirstOrDefault();
                    if (_chooseGoodsSpecs != null && specChosen != null)
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                    }
                    else
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                    }
                    btn.ForeColor = System.Drawing.Color.White;
                    btn.FontSize = MetroButtonSize.Px16;
                    btn.FontWeight = MetroButtonWeight.Regular;
                    btn.Margin = new Padding(1);
                    btn.Tag = liTemp[i - 2];
                    btn.Size = new System.Drawing.Size(_priceProdBtnW, ClsBtnH);
                    btn.Top = ((i / 2) - 1) * (ClsBtnH + 6) + 3;
                    btn.Left = (i % 2) * (_priceProdBtnW + 6) + 3;
                    if (liTemp[i - 2].id > 0)
                    {
                        btn.Click += new EventHandler(BigButtonClick);
                    }
                    else
                    {
                        // An entry without a positive id loses the price in its label and opens
                        // the remark dialog instead.
                        btn.Text = liTemp[i - 2].goodsspectype;
                        btn.Click += new EventHandler(BeiZhuClick);
                    }
                    btn.TabStop = false;
                    _periceFlavorPanel.Invoke(new MethodInvoker(() =>
                    {
                        _periceFlavorPanel.SuspendLayout();
                        _periceFlavorPanel.Controls.Add(btn);
                        _periceFlavorPanel.ResumeLayout();
                    }));

                }
            }



        }


        #endregion


        #region 分页

        /// <summary>
        /// (MetroButton Click)商品自定义分页加前一页跳转
        /// </summary>
        private void metroBtnPrePage_Click(object sender, EventArgs e)
        {
            // '<-' is drawn only while the page is above 1, so this decrement ends on page 1 or
            // later. InitBtnSpec(0) then clears and redraws the unpriced panel.
            if (_bigPageCurrent == 0)
            {
                return;
            }

            _bigPageCurrent--;


            InitBtnSpec(0);
        }
        /// <summary>
        /// (MetroButton Click)商品自定义分页加后一页跳转
        /// </summary>
        private void metroBtnNextPage_Click(object sender, EventArgs e)
        {
            // '->' is drawn only while the page is below _nPageTotal. The guard stops a step past
            // the last page.
            if (_bigPageCurrent == _nPageTotal)
            {
                return;
            }
            _bigPageCurrent++;

            InitBtnSpec(0);
        }

        /// <summary>
        /// (MetroButton Click)商品自定义分页加前一页跳转
        /// </summary>
        private void pricemetroBtnPrePage_Click(object sender, EventArgs e)
        {
            // Works like metroBtnPrePage_Click but for the priced panel, redrawn with
            // InitBtnSpec(1).
            if (_pricebigPageCurrent == 0)
            {
                return;
            }

            _pricebigPageCurrent--;


            InitBtnSpec(1);
        }
        /// <summary>
        /// (MetroButton Click)商品自定义分页加后一页跳转
        /// </summary>
        private void pricemetroBtnNextPage_Click(object sender, EventArgs e)
        {
            // Moves one priced page forward, at most to _pricenPageTotal.
            if (_pricebigPageCurrent == _pricenPageTotal)
            {
                return;
            }
            _pricebigPageCurrent++;

            InitBtnSpec(1);
        }
        /// <summary>
        /// (MetroButton Click)商品自定义分页加前一页跳转
        /// </summary>
        private void _standardpricemetroBtnPrePage_Click(object sender, EventArgs e)
        {
            // Moves one variant page back and redraws with InitBtnSpec(2).
            if (_standardbigPageCurrent == 0)
            {
                return;
            }

            _standardbigPageCurrent--;


            InitBtnSpec(2);
        }
        /// <summary>
        /// (MetroButton Click)商品自定义分页加后一页跳转
        /// </summary>
        private void _standardpricemetroBtnNextPage_Click(object sender, EventArgs e)
        {
            // Moves one variant page forward, at most to _standardPageTotal.
            if (_standardbigPageCurrent == _standardPageTotal)
            {
                return;
            }
            _standardbigPageCurrent++;

            InitBtnSpec(2);
        }

        #endregion
        #region 单击备注
        /// <summary>
        /// 备注信息和赠送原因
        /// </summary>
        private void BeiZhuClick(object sender, EventArgs e)
        {
            // Clears IsCanClose while the remark dialog is open. The dialog receives the current
            // description through its Tag and returns the edited text the same way.
            _froDetaliView.IsCanClose = false;
            FrmBeizhucs fmBeizhucs = new FrmBeizhucs(false);
            fmBeizhucs.retail = _froDetaliView.Retail;
            if (_froDetaliView.Retail.Description != null)
            {
                fmBeizhucs.Tag = _froDetaliView.Retail.Description;
            }
            if (fmBeizhucs.ShowDialog() == DialogResult.OK)
            {
                // Only an OK with a non-null Tag writes the description back. After that,
                // ChangeGoods and Updata(false) refresh the view.
                if (fmBeizhucs.Tag != null)
                {
                    _froDetaliView.Retail.Description = fmBeizhucs.Tag as string;
                    _froDetaliView.ChangeGoods();
                    _froDetaliView.Updata(false);
                }

            }
            // The detail view closes whether the dialog ended with OK or was cancelled.
            _froDetaliView.Close();
        }
        #endregion
        /// <summary>
        /// 点击规格,选择口味、规格等控键响应，因为相同功能，所以统一用一个响应事件
        /// </summary>
        private void BigButtonClick(object sender, EventArgs e)
        {
            // Toggles one spec on the line: a spec already chosen is removed, otherwise it is
            // added. A priced spec also moves the actual unit price, discount and total. The
            // method ends by rewriting flavor_price and Taste from the whole chosen list.
            MetroButton btn = (MetroButton)sender;
            GoodsSpec gs = new GoodsSpec();
            // The clicked button's Tag is turned into a GoodsSpec with PosApi.CopyToT, and that
            // GoodsSpec is what enters the chosen list.
            gs = PosApi.CopyToT<GoodsSpec>(btn.Tag, new GoodsSpec());
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                // In table-launch or takeaway mode the price is forced to 0. Toggling then skips
                // every price branch and changes only the chosen list, flavor_price and Taste.
                gs.price = 0m;
            }

            // When Retail.GoodsSpecs exists, edits go to that same list object. When it is null, a
            // new list is started and assigned back to the line at the end.
            List<GoodsSpec> specsChosens = _froDetaliView.Retail.GoodsSpecs;
            if (specsChosens == null)
            {
                specsChosens = new List<GoodsSpec>();
            }

            // A spec counts as chosen when a spec with the same id is in the list. Only the first
            // match is removed.
            int idx = specsChosens.FindIndex(p => p.id == gs.id);
            if (idx != -1 && specsChosens.Count > idx)
            {
                btn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                specsChosens.RemoveAt(idx);
                if (gs.price > 0 && gs.price.HasValue)
                {
                    _froDetaliView.Retail.SalePrice = _froDetaliView.Retail.SalePrice;
                    _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.PrimeSalePrice;
                    // Takes the spec's price back off the actual unit price. For example, 23 with
                    // a spec of 3 removed gives 20.
                    _froDetaliView.Retail.SalePriceActual =
                        _froDetaliView.Retail.SalePriceActual - Convert.ToDecimal(gs.price);
                    // Recomputes the discount from list price less member saving. For example,
                    // quantity 2, prime 20 and member saving 2 give 36; at DscRate 90 the
                    // discounted part is 32.4, so DscTotal is 3.6. Free lines keep their DscTotal.
                    var DscTotalss = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice - _froDetaliView.Retail.VipDscPrice);
                    var DscSSTotalss =
                        Math.Abs(DscTotalss) * _froDetaliView.Retail.DscRate / (decimal)100.00;
                    if (!_froDetaliView.Retail.IsFree)
                    {
                        _froDetaliView.Retail.DscTotal = DscTotalss - DscSSTotalss;

                    }

                    // A zero-priced line whose description contains either gift marker gets its
                    // prices back from the *Prim snapshot taken in the constructor and is flagged
                    // free again.
                    if ((_froDetaliView.Retail.PrimeSalePrice == ((decimal)0)) && _froDetaliView.Retail.Description != null)
                    {
                        if (_froDetaliView.Retail.Description.Contains("买赠") || _froDetaliView.Retail.Description.Contains("赠送"))
                        {
                            _froDetaliView.Retail.SalePrice = _froDetaliView.Retail.SalePricePrim;
                            _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.PrimeSalePricePrim;
                            _froDetaliView.Retail.SalePriceActual = _froDetaliView.Retail.SalePriceActualPrim;
                            _froDetaliView.Retail.IsFree = true;
                        }
                    }
                    if (_froDetaliView.Retail.FreeGoodsId!=0&&!_froDetaliView.Retail.IsFree)
                    {
                        _froDetaliView.Retail.MljTotal = 0;
                    }
                    // Line total = quantity × actual unit price. For example, 2 × 20 = 40.
                    _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual;
                }
                if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                {
                    // For promotion types 7 and 11, the total is rebuilt from the list price plus
                    // the remaining spec prices, and both member branches use the same formula.
                    // For example, quantity 2, prime 20 and remaining specs of 2 give 44.
                    if (_froDetaliView.Retail.PromotionType == 7 || _froDetaliView.Retail.PromotionType == 11)
                    {
                        _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice+ Convert.ToDecimal(specsChosens.Sum(p => p.price)));
                    }
                }
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                {
                    if (_froDetaliView.Retail.PromotionType == 7 || _froDetaliView.Retail.PromotionType == 11)
                    {
                        _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice + Convert.ToDecimal(specsChosens.Sum(p => p.price)));
                    }
                }
            }
            else
            {
                // The add branch: the button turns to the chosen colour and the spec joins the
                // list.
                btn.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                specsChosens.Add(gs);
                if (gs.price > 0 && gs.price.HasValue)
                {
                    // On a free line the actual unit price becomes the sum of all chosen spec
                    // prices, so priced options are still charged on a gift. For example, specs of
                    // 3 and 2 with quantity 2 give a total of 10.
                    if (_froDetaliView.Retail.IsFree)
                    {
                        _froDetaliView.Retail.SalePriceActual = 0;
                        _froDetaliView.Retail.SalePrice = _froDetaliView.Retail.SalePrice;
                        _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.PrimeSalePrice;
                        _froDetaliView.Retail.SalePriceActual =
                        _froDetaliView.Retail.SalePriceActual + Convert.ToDecimal(specsChosens.Sum(p => p.price));
                        if (_froDetaliView.Retail.FreeGoodsId != 0 && !_froDetaliView.Retail.IsFree)
                        {
                            _froDetaliView.Retail.MljTotal = _froDetaliView.Retail.MljTotal;
                        }
                        _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual;
                    }
                    else
                    {
                        _froDetaliView.Retail.SalePrice = _froDetaliView.Retail.SalePrice;
                        _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.PrimeSalePrice;
                        _froDetaliView.Retail.SalePriceActual =
                      _froDetaliView.Retail.SalePriceActual + Convert.ToDecimal(gs.price);
                        // Total is first set to quantity × (prime − member saving), only so that
                        // DscTotal can be derived from it. Three lines later it is replaced by
                        // quantity × actual price.
                        _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice- _froDetaliView.Retail.VipDscPrice);
                        decimal DscSSTotalss =
                        Math.Abs(_froDetaliView.Retail.Total) * _froDetaliView.Retail.DscRate / (decimal)100.00;
                        _froDetaliView.Retail.DscTotal = _froDetaliView.Retail.Total - DscSSTotalss;
                        if (_froDetaliView.Retail.FreeGoodsId != 0 && !_froDetaliView.Retail.IsFree)
                        {
                            _froDetaliView.Retail.MljTotal = 0;
                        }
                        _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual;
                        if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            // Without a member code, promotion 7 adds MljTotal to the total and
                            // promotion 11 charges the list price plus every chosen spec price.
                            if (_froDetaliView.Retail.PromotionType == 7)
                            {
                                _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual+_froDetaliView.Retail.MljTotal;
                            }
                            if (_froDetaliView.Retail.PromotionType == 11)
                            {
                                _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice + Convert.ToDecimal(specsChosens.Sum(p => p.price)));
                            }
                        }
                        else
                        {
                            if (_froDetaliView.Retail.PromotionType == 7)
                            {
                                // With a member code, promotion 7 is handled the same way, while
                                // promotion 11 also takes the member saving off the list price.
                                _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual + _froDetaliView.Retail.MljTotal;
                            }
                            if (_froDetaliView.Retail.PromotionType == 11)
                            {
                                _froDetaliView.Retail.Total = _froDetaliView.Retail.Quantity * (_froDetaliView.Retail.PrimeSalePrice - _froDetaliView.Retail.VipDscPrice + Convert.ToDecimal(specsChosens.Sum(p => p.price)));
                            }
                        }
                    }

                }

            }
            // The chosen list is written back to the line. This matters when the list was newly
            // created above because GoodsSpecs was null.
            _froDetaliView.Retail.GoodsSpecs = specsChosens;

            if (specsChosens.Count > 0)
            {
                // Sum skips spec prices without a value, so flavor_price counts only priced specs.
                // With no chosen spec it is 0.
                _froDetaliView.Retail.flavor_price = Convert.ToDecimal(specsChosens.Sum(p => p.price));
            }
            else
            {
                _froDetaliView.Retail.flavor_price = 0;
            }
            _froDetaliView.Retail.IsChange = true;
            // Taste is rebuilt from scratch as the chosen spec types joined by commas, in the
            // order chosen, for example "A,B".
            _froDetaliView.Retail.Taste = "";
            foreach (GoodsSpec g in specsChosens)
            {
                if (string.IsNullOrEmpty(_froDetaliView.Retail.Taste))
                {
                    _froDetaliView.Retail.Taste = g.goodsspectype;
                }
                else
                {
                    _froDetaliView.Retail.Taste = _froDetaliView.Retail.Taste + ',' + g.goodsspectype;
                }


            }
            // Updata(false) pushes the changed line back to the view.
            _froDetaliView.Updata(false);
        }
        //点击按钮规格
        private void _standardBigButtonClick(object sender, EventArgs e)
        {

            // With continuous auto-weighing on and weight mode active, switching variants is
            // refused with a dialog and nothing changes.
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight&&CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight)
            {
                string errString = "连续取重，称重商品不允许更换规格！";
                FrmConfirmDialog pDialog = new FrmConfirmDialog();
                pDialog.SetInit(errString, false);
                pDialog.StartPosition = FormStartPosition.CenterScreen;
                pDialog.ShowDialog();
                return;
            }
           
            MetroButton sendBtn = (MetroButton)sender;
            GoodTemp goodTemp = new GoodTemp();
            goodTemp = PosApi.CopyToT<GoodTemp>(sendBtn.Tag, new GoodTemp());
            // Recolours the variant buttons so that only the clicked one is highlighted. The loop
            // stops at the first arrow button, which works because GoodsStandard adds the arrows
            // after all item buttons.
            foreach (var d in _metroPnlStandard.Controls)
            {
                if (d is MetroButton)
                {
                    MetroButton metroBtn = d as MetroButton;
                    if (metroBtn.Text.Equals("->")|| metroBtn.Text.Equals("<-"))
                    {
                        break;
                    }
                    if (goodTemp.Id == (metroBtn.Tag as GoodTemp).Id)
                    {

                        metroBtn.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                    }
                    else
                    {
                        metroBtn.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
                    }



                }
            }

            TradeProdBC bc = new TradeProdBC();
            // TradeProdBC.myProdEntity builds a fresh line for the chosen variant. Most of its
            // fields are copied onto the existing Retail object, so the same line switches variant
            // in place while keeping its own RetailLocalId until further down.
            RetailProdInfo rpinfo = bc.myProdEntity(goodTemp, "");

            _froDetaliView.Retail.AutoDsc = rpinfo.AutoDsc;
            _froDetaliView.Retail.FreeReason = rpinfo.FreeReason;
            _froDetaliView.Retail.FreeGoodsId = rpinfo.FreeGoodsId;
            _froDetaliView.Retail.BarCode = rpinfo.BarCode;
            _froDetaliView.Retail.GoodsCode = rpinfo.GoodsCode;
            _froDetaliView.Retail.Quantity = rpinfo.Quantity;
            _froDetaliView.labqty.Text = "X" + rpinfo.Quantity;
            // The variant name is appended in brackets unless it is empty or "0". For example,
            // "Tea" with variant "Large" becomes "Tea(Large)".
            _froDetaliView.Retail.GoodsName = string.IsNullOrEmpty(goodTemp.StandardName) || (!string.IsNullOrEmpty(goodTemp.StandardName)
                && goodTemp.StandardName.Equals("0")) ? rpinfo.GoodsName : rpinfo.GoodsName + "(" + goodTemp.StandardName + ")";
            _froDetaliView.Retail.GoodTemps = rpinfo.GoodTemps;
            _froDetaliView.Retail.IsBarCodeProd = rpinfo.IsBarCodeProd;
            _froDetaliView.Retail.IsCanDel = rpinfo.IsCanDel;
            _froDetaliView.Retail.IsCanGive = rpinfo.IsCanGive;
            _froDetaliView.Retail.IsChange = rpinfo.IsChange;
            _froDetaliView.Retail.IsChangePrice = rpinfo.IsChangePrice;
            _froDetaliView.Retail.IsDel = rpinfo.IsDel;
            _froDetaliView.Retail.IsDsc = rpinfo.IsDsc;
            _froDetaliView.Retail.SpecNotice = rpinfo.SpecNotice;
            _froDetaliView.Retail.DscRate = rpinfo.DscRate;
            _froDetaliView.Retail.DscTotal = rpinfo.DscTotal;
         
            
            // The gift, price and discount buttons get their default labels back. Enabled buttons
            // take the regular colour (186,123,54) and disabled ones take (252,127,0).
            _froDetaliView.btnzengsong.Text = "赠送";
            _froDetaliView.btnchprice.Text = "改价";
            _froDetaliView.btndis.Text = "折扣";
            if (rpinfo.IsDscOpen)
            {
                _froDetaliView.btndis.BackColor = Color.FromArgb(186, 123, 54);
                _froDetaliView.btndis.Enabled = true;
            }
            else
            {
                _froDetaliView.btndis.Enabled = false;
                _froDetaliView.btndis.BackColor = Color.FromArgb(252, 127, 0);
            }
            if (rpinfo.IsChangePrice)
            {
                _froDetaliView.btnchprice.BackColor = Color.FromArgb(186, 123, 54);
                _froDetaliView.btnchprice.Enabled = true;
            }
            else
            {
                _froDetaliView.btnchprice.Enabled = false;
                _froDetaliView.btnchprice.BackColor = Color.FromArgb(252, 127, 0);
            }
            if (rpinfo.IsCanGive)
            {
                _froDetaliView.btnzengsong.BackColor = Color.FromArgb(186, 123, 54);
                _froDetaliView.btnzengsong.Enabled = true;
            }
            else
            {
                _froDetaliView.btnzengsong.Enabled = false;
                _froDetaliView.btnzengsong.BackColor = Color.FromArgb(252, 127, 0);
            }

            _froDetaliView.Retail.IsDscOpen = rpinfo.IsDscOpen;
            _froDetaliView.Retail.IsIntCount = rpinfo.IsIntCount;
            _froDetaliView.Retail.IsPackage = rpinfo.IsPackage;
            _froDetaliView.Retail.IsPackageRetail = rpinfo.IsPackageRetail;
            _froDetaliView.Retail.IsPriceOpen = rpinfo.IsPriceOpen;
            _froDetaliView.Retail.IsPricetag = rpinfo.IsPricetag;
            _froDetaliView.Retail.IsQtyOpen = rpinfo.IsQtyOpen;
            _froDetaliView.Retail.IsScore = rpinfo.IsScore;
            _froDetaliView.Retail.IsSupply = rpinfo.IsSupply;
            // Taste and Description are cleared for the new variant. The chosen spec list is
            // cleared after the promotion cleanup below.
            _froDetaliView.Retail.Taste = "";
            _froDetaliView.Retail.Description = "";
            _froDetaliView.Retail.IsTemp = rpinfo.IsTemp;
            _froDetaliView.Retail.Isweigh = rpinfo.Isweigh;
            _froDetaliView.Retail.PackageNotice = rpinfo.PackageNotice;
            _froDetaliView.Retail.PControl = rpinfo.PControl;
            _froDetaliView.Retail.PrimeSalePrice = rpinfo.PrimeSalePrice;
            _froDetaliView.Retail.PrimeSalePricePrim = rpinfo.PrimeSalePricePrim;
            _froDetaliView.Retail.ReFundAmount = rpinfo.ReFundAmount;
            _froDetaliView.Retail.SalePrice = rpinfo.SalePrice;
            _froDetaliView.Retail.flavor_price = rpinfo.flavor_price;
            _froDetaliView.Retail.SalePriceActual = rpinfo.SalePriceActual;
            // The actual price is also stored as its snapshot value, because BigButtonClick
            // restores gift prices from these *Prim fields.
            _froDetaliView.Retail.SalePriceActualPrim = rpinfo.SalePriceActual;
            _froDetaliView.Retail.SalePricePrim = rpinfo.SalePricePrim;
            _froDetaliView.Retail.SizeGrpID = rpinfo.SizeGrpID;
            _froDetaliView.Retail.SizeID = rpinfo.SizeID;
            _froDetaliView.Retail.SizeName = rpinfo.SizeName;
            _froDetaliView.Retail.SpecNotice = rpinfo.SpecNotice;
            _froDetaliView.Retail.TakeOutPrice = rpinfo.TakeOutPrice;
            _froDetaliView.Retail.Total = rpinfo.Total;
            _froDetaliView.Retail.UnitName = rpinfo.UnitName;
            _froDetaliView.Retail.Vip1Price = rpinfo.Vip1Price;
            _froDetaliView.Retail.Vip2Price= rpinfo.Vip2Price;
            _froDetaliView.Retail.VipDscPrice = rpinfo.VipDscPrice;
            // The full-reduction amount is cleared before the totals are rebuilt below.
            _froDetaliView.Retail.MljTotal = 0;
            // The old line's sibling lines for the same item, which feed the buy-and-get-free
            // count: saleLines are the sale lines (deleted ones included), deletedLines the
            // deleted ones and refundLines the refunds not deleted, with gift lines and
            // package parts excluded. GoodsId is still the old variant's id at this point.
            var sameGoodsLines = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.FreeGoodsId < 1 && p.GoodsId == _froDetaliView.Retail.GoodsId&&!p.IsPackageRetail);
            var saleLines = sameGoodsLines.FindAll(p => !p.IsFree && !p.IsRefund && !p.IsPackageRetail);
            var deletedLines = sameGoodsLines.FindAll(p => !p.IsFree && p.IsDel && !p.IsPackageRetail);
            var refundLines = sameGoodsLines.FindAll(p => !p.IsFree && !p.IsDel &&p.IsRefund&&!p.IsPackageRetail);
            //买几赠几
            int buyPromotion = _froDetaliView.Retail.PromotionType;

            if (4 == buyPromotion)//开启买赠促销活动
            { 
                //促销规则

                #region 取消促销规则

                var buygive = (List<PosDietPromotionBuyGive>)_froDetaliView.Retail.Promotion;
                // For each buy-and-get-free rule of the old variant, gift lines are shrunk if the
                // remaining purchases no longer earn them.
                foreach (PosDietPromotionBuyGive p in buygive)
                {
                    // Earned gifts = floor((sold − refunded − deleted quantity on the other lines)
                    // / buynum) × givenum. For example, 5 sold, 0 refunded and 1 deleted with
                    // buynum 2 and givenum 1 give floor(4/2) × 1 = 2. A buynum of 0 throws
                    // DivideByZeroException.
                    int earnedFreeQty = Convert.ToInt32(Math.Floor(((saleLines.FindAll(b => b.RetailLocalId != _froDetaliView.Retail.RetailLocalId).Sum(a => a.Quantity) - refundLines.FindAll(b => b.RetailLocalId != _froDetaliView.Retail.RetailLocalId).Sum(a => a.Quantity)) - (deletedLines.FindAll(b => b.RetailLocalId != _froDetaliView.Retail.RetailLocalId).Sum(a => a.Quantity))) / Convert.ToInt32(p.buynum)) * Convert.ToInt32(p.givenum));//上一次的赠送数量 

                    // Today's stock-lock record for the gift goods, matched by its yyyyMMdd
                    // created text. The last match is used.
                    var giftStock = CurrUserLogin.CurrReadAllOpt.PosStackList
                        .FindAll(a => a.goodsid == p.givegoodsid && a.created
                            == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                    // Gift lines of this rule: the gift goods tied to this goods through
                    // FreeGoodsId, free and not deleted, excluding the current line.
                    var freeLines = CurrUserLogin.CurrRetailProdInfo.FindAll(a => a.GoodsId == p.givegoodsid
                    && a.RetailLocalId != _froDetaliView.Retail.RetailLocalId && a.FreeGoodsId == _froDetaliView.Retail.GoodsId
                    && a.IsFree && !a.IsDel);
                    int givenFreeQty = 0;
                    if (freeLines.Count > 0)
                    {
                        // Net gifts already given = quantity of non-refund gift lines minus
                        // quantity of refund gift lines.
                        givenFreeQty = Convert.ToInt32(freeLines.FindAll(v => !v.IsRefund).Sum(p1 => p1.Quantity) - freeLines.FindAll(v => v.IsRefund).Sum(p1 => p1.Quantity));
                    }
                    // Gifts are only taken back, never added, and only when fewer are now earned
                    // than were given.
                    if (earnedFreeQty < givenFreeQty)
                    {
                        var lastFreeLine = freeLines.LastOrDefault();
                        if (lastFreeLine != null)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                // In table-launch mode the last gift line is deleted when its
                                // quantity equals the excess, or reduced when it exceeds it. For
                                // example, 3 given and 2 earned give an excess of 1, so a last
                                // line of 1 is deleted and a last line of 2 drops to 1. A smaller
                                // last line is left alone.
                                if (lastFreeLine.Quantity == givenFreeQty - earnedFreeQty)
                                {
                                    lastFreeLine.IsDel = true;
                                }
                                else if (lastFreeLine.Quantity > (givenFreeQty - earnedFreeQty))
                                {
                                    lastFreeLine.Quantity = lastFreeLine.Quantity - givenFreeQty + earnedFreeQty;
                                }
                            }
                            else
                            {
                                // In the other modes the last gift line is set to the earned
                                // count, and its discount to that count times its list price. For
                                // example, 2 earned at 8 gives DscTotal 16.
                                lastFreeLine.Quantity = earnedFreeQty;
                                lastFreeLine.DscTotal = earnedFreeQty * lastFreeLine.PrimeSalePrice;
                            }

                        }


                        if (giftStock != null)
                        {
                            // The lock moves by earned − given. For example, 2 − 3 = −1 releases
                            // one locked unit.
                            giftStock.lockquantity = giftStock.lockquantity - givenFreeQty + earnedFreeQty;
                        }
                    }
                }

                #endregion
            }
            else if (6 == buyPromotion && _froDetaliView.Retail.Promotion != null)
            {
                //促销规则
                var promotionDiscount = (PosDietPromotionDiscount)_froDetaliView.Retail.Promotion;
                // For promotion 6, the add-on line hanging under this line (matched by
                // ParentRetailLocalId) is found, and the first one is removed from the order list
                // outright instead of being flagged deleted.
                var prod = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.GoodsId == promotionDiscount.goodsid &&
                    p.FreeGoodsId == _froDetaliView.Retail.GoodsId && !p.IsDel &&
                    p.ParentRetailLocalId == _froDetaliView.Retail.RetailLocalId);
                if (prod != null && prod.Count > 0)
                {
                    CurrUserLogin.CurrRetailProdInfo.Remove(prod[0]);
                }
            }                       
            // The identity fields switch to the new variant only now, because the promotion
            // cleanup above matched on the old GoodsId and RetailLocalId.
            _froDetaliView.Retail.ParentRetailLocalId = rpinfo.ParentRetailLocalId;
            _froDetaliView.Retail.RetailLocalId = rpinfo.RetailLocalId;
            _froDetaliView.Retail.GoodsId = rpinfo.GoodsId;
            // Specs belong to the old variant, so the line and the highlight list both start empty
            // before InitPages redraws the panels for the new GoodsId.
            _froDetaliView.Retail.GoodsSpecs = new List<GoodsSpec>();
            _chooseGoodsSpecs = new List<GoodsSpec>();

            InitPages();


            // Promotion fields are copied after the cleanup and redraw, because the cleanup needed
            // the old ones.
            _froDetaliView.Retail.Promotion = rpinfo.Promotion;
            _froDetaliView.Retail.PromotionId = rpinfo.PromotionId;
            _froDetaliView.Retail.PromotionType = rpinfo.PromotionType;
            _froDetaliView.Retail.PosPromotionId = rpinfo.PosPromotionId;
            _froDetaliView.Retail.PosPromotionObject = rpinfo.PosPromotionObject;

            //称重
            if ("1".Equals(_froDetaliView.Retail.Isweigh))
            {
                FrmTwoNumPutIn mFrmTwoNumPutin = new FrmTwoNumPutIn();
                try
                {
                    // A weighed variant asks for its weight, with the sale price shown in the
                    // dialog.
                    mFrmTwoNumPutin.SetInit(0, _froDetaliView.Retail.SalePrice);
                    if (mFrmTwoNumPutin.ShowDialog() == DialogResult.OK)
                    {
                        string quantityText = "";
                        // NumShow sets the decimals kept: 1 gives one, 3 gives three, and any
                        // other value gives two. For example, 1.2346 becomes 1.2, 1.235 or 1.23.
                        if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                        {
                            quantityText = Convert.ToDecimal(mFrmTwoNumPutin.Tag).ToString("0.0");
                        }
                        else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                        {
                            quantityText = Convert.ToDecimal(mFrmTwoNumPutin.Tag).ToString("0.000");
                        }
                        else
                        {
                            quantityText = Convert.ToDecimal(mFrmTwoNumPutin.Tag).ToString("0.00");
                        }
                        _froDetaliView.Retail.Quantity = Convert.ToDecimal(quantityText);
                    }
                    else
                    {
                        // Cancelling the weight returns at once, before the totals below and
                        // Updata(true) run. The fields copied above stay on the line.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while reading the weight is logged, and the method goes on with
                    // the quantity from the new entity.
                    WXLog.Info("取重失败", ex);
                }
                finally
                {
                    mFrmTwoNumPutin.Dispose();
                    mFrmTwoNumPutin = null;
                }
            }
            // A price-changeable variant gets its price set here, except under promotion 11. With
            // showCurrentGood on, the price is confirmed in a dialog; otherwise it is set directly
            // from the same member rules.
            if (_froDetaliView.Retail.IsChangePrice&&_froDetaliView.Retail.PromotionType != 11)//允许改价
            { 
                if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
                {
                     FrmPricePutIn mpricePut = new FrmPricePutIn();
                     mpricePut.Tag = _froDetaliView.Retail.GoodsName;
                    // With a member selected, preferentialpolicy 0 keeps the sale price and 2 uses
                    // Vip1Price (when usevipprice is 1) or Vip2Price. Any other policy applies the
                    // member discount rate if it has one and discounting is open. For example, 30
                    // at a rate of 88 gives 26.4.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType!= null)
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy
                            == 0 && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy.HasValue)
                        {
                            mpricePut.saleprice = _froDetaliView.Retail.SalePrice;
                        }
                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy
                            == 2 && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy.HasValue)
                        {

                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                            {
                                mpricePut.saleprice = _froDetaliView.Retail.Vip1Price;
                            }
                            else
                            {
                                mpricePut.saleprice = _froDetaliView.Retail.Vip2Price;
                            }

                        }
                        else  
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate
                             .HasValue&& _froDetaliView.Retail.IsDscOpen)//会员折扣率
                            {
                                mpricePut.saleprice = Convert.ToDecimal(_froDetaliView.Retail.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100);
                            }
                            else
                            {
                                mpricePut.saleprice = _froDetaliView.Retail.SalePrice;
                            }
                        }
                    }
                    else
                    {
                        mpricePut.saleprice = _froDetaliView.Retail.SalePrice;
                    }

                    if (mpricePut.ShowDialog() == DialogResult.OK)
                    {
                        // The price confirmed in the dialog becomes both the sale price and the
                        // list price. Cancelling returns without updating the view.
                        _froDetaliView.Retail.SalePrice = Convert.ToDecimal(mpricePut.Tag);
                        _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.SalePrice;
                    }
                    else
                    {
                        return;
                    }

                }
                else
                {
                    decimal unitPrice = 0;
                     if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy
                            == 0 && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy.HasValue)
                        {
                            unitPrice = _froDetaliView.Retail.SalePrice;
                        }
                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy
                            == 2 && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy.HasValue)
                        {

                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                            {
                                unitPrice = _froDetaliView.Retail.Vip1Price;
                            }
                            else
                            {
                                unitPrice = _froDetaliView.Retail.Vip2Price;
                            }

                        }
                        else 
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate
                             .HasValue && _froDetaliView.Retail.IsDscOpen)//会员折扣率
                            {
                                unitPrice = Convert.ToDecimal(_froDetaliView.Retail.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value/100);
                            }
                            else
                            {
                                unitPrice = _froDetaliView.Retail.SalePrice;
                            }
                        }
                    }
                    else
                    {
                        unitPrice = _froDetaliView.Retail.SalePrice;
                    }
                    // The price chosen by the member rules becomes both the sale price and the
                    // list price.
                    _froDetaliView.Retail.SalePrice = unitPrice;
                    _froDetaliView.Retail.PrimeSalePrice = _froDetaliView.Retail.SalePrice;
                }

               
            }

            // A line discount rate other than 100 reapplies the discount through ProdDsc with the
            // new target total. For example, sale price 20 at 90% for quantity 2 with no flavor
            // price gives 20 × 0.9 × 2 + 0 = 36.
            if ((_froDetaliView.Retail.DscRate - 100) != 0)  //存在单品折扣
            {
                decimal discountedTotal = (rpinfo.SalePrice * _froDetaliView.Retail.DscRate / (decimal)100.00) * _froDetaliView.Retail.Quantity + _froDetaliView.Retail.flavor_price;
                ProdDsc(discountedTotal);
            }

            if (_froDetaliView.Retail.IsFree)
            {
                // A free line discounts its whole sale value and charges only the spec prices. For
                // example, sale price 20, quantity 2 and flavor 1 give DscTotal 40, total 2 and
                // actual price 1.
                _froDetaliView.Retail.DscTotal = _froDetaliView.Retail.SalePrice * _froDetaliView.Retail.Quantity;
                _froDetaliView.Retail.Total = _froDetaliView.Retail.flavor_price * _froDetaliView.Retail.Quantity;
                _froDetaliView.Retail.DscFlag = "0";
                _froDetaliView.Retail.MljTotal = 0;
                _froDetaliView.Retail.SalePriceActual = _froDetaliView.Retail.flavor_price;
                //*****写日志
                string intriinfo = "赠送商品(" + _froDetaliView.Retail.GoodsCode + "-" + _froDetaliView.Retail.GoodsName + ")，赠送金额："
                                + _froDetaliView.Retail.DscTotal.ToString("0.00");
                string powerclass = "100";
                TradeProdBC.WritePosLog(intriinfo, powerclass);
                _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice + "赠";
                _froDetaliView.btnzengsong.Text = "取消赠送";
            }
            else
            {
                //折扣
                _froDetaliView.Retail.VipDscPrice = _froDetaliView.Retail.PrimeSalePrice - _froDetaliView.Retail.SalePrice;
                // Actual unit price = sale price × rate / 100 + flavor price. For example, 20 at
                // 90 with no flavor gives 18. Total is then (20 + 0) × 2 = 40, so DscTotal is 40 −
                // 36 = 4.
                _froDetaliView.Retail.SalePriceActual = _froDetaliView.Retail.SalePrice * _froDetaliView.Retail.DscRate / 100 + _froDetaliView.Retail.flavor_price;
                decimal DscSSTotalss = Math.Abs(_froDetaliView.Retail.Quantity * _froDetaliView.Retail.SalePriceActual);
                _froDetaliView.Retail.Total = (_froDetaliView.Retail.SalePrice + _froDetaliView.Retail.flavor_price) * _froDetaliView.Retail.Quantity;
                _froDetaliView.Retail.DscTotal = _froDetaliView.Retail.Total - DscSSTotalss;

            }

            // Assembles the customer-display text for this line and the trade totals from
            // GetCurrTotal when the customer display is switched on.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string strTemp = PosPub.StrByLeftFormat(_froDetaliView.Retail.GoodsName, 40) + Environment.NewLine;
                strTemp += "数  量:" + _froDetaliView.Retail.Quantity.ToString("0.##") + Environment.NewLine;
                strTemp += "原  价:" + _froDetaliView.Retail.SalePrice.ToString("0.00") + Environment.NewLine;
                strTemp += "优惠额:" + _froDetaliView.Retail.DscTotal.ToString("0.00") + Environment.NewLine;
                strTemp += "小  计:" + _froDetaliView.Retail.Total.ToString("0.00") + Environment.NewLine;
                string intCount = "";
                decimal OrderSaleCnt = 0;
                decimal OrderSaleTotal = 0;
                decimal TradeDscTotal = 0;
                CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref OrderSaleCnt, ref OrderSaleTotal, ref TradeDscTotal);
                intCount = "数量小计:" + OrderSaleCnt.ToString("0.##") + Environment.NewLine;
                intCount += "金额小计:" + OrderSaleTotal.ToString("0.00");
            }

            //刷新价格
            _froDetaliView.Retail.Total = _froDetaliView.Retail.SalePriceActual * _froDetaliView.Retail.Quantity;

            _froDetaliView.Retail.IsChange = true;
            _froDetaliView.Updata(true);

            // The second screen is refreshed only when it is enabled and its window exists.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null) {
                DoubleScreen.ShowReult(true);
            }
            //刷新
            _metroPnlStandard.Refresh();
        }

        /// <summary>
        /// 取消商品.
        /// </summary>
        public void DelProd()
        {
            
            //trade交易;退货refund
           
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易")
            {
                // Deleting is allowed only in the refund (退货) and trade (交易) modes. In any other
                // mode the call does nothing.
                return;
            }

            RetailProdInfo retail = null;
            try
            {
                retail = _froDetaliView.Retail;
            }
            catch
            {
                retail = null;
            }
            if (retail == null)
            {
                 return;
            }
            //增加称重商品取消批量扣重处理
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && retail.Isweigh=="1")
            { 
            // For weighed lines under continuous auto-weighing, the line's quantity is taken off
            // the last recorded scale weight.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight =CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight- retail.Quantity;
            }

            // Deletion is a soft delete: the line stays in the list, flagged deleted with trade
            // flag "D" and marked changed.
            retail.IsDel = true;
            retail.TradeFlag = "D";
            retail.IsChange = true;
          
            if (retail.PromotionType == 6)
            {
                // A promotion 6 line also soft-deletes the first line whose ParentRetailLocalId
                // points at it.
                var vTemp = CurrUserLogin.CurrRetailProdInfo.Where(
                        u => !String.IsNullOrEmpty(u.ParentRetailLocalId) &&
                             u.ParentRetailLocalId.Equals(retail.RetailLocalId)).FirstOrDefault();
                if (vTemp != null)
                {
                    vTemp.IsDel = true;
                    vTemp.TradeFlag = "D";
                    vTemp.IsChange = true;
                }
            }

            if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0 && !retail.IsPackage)
            {
                // For non-package lines, the first stock-lock record of the goods has its locked
                // quantity reduced by the line's quantity.
                PosStackSell p = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == retail.GoodsId).FirstOrDefault();
                if (p != null)
                {
                    p.lockquantity = p.lockquantity - retail.Quantity;
                }
            }
            if (retail.IsPackage)
            {
                // A package line also flags every line whose ParentRetailLocalId equals its
                // RetailLocalId as deleted.
                List<RetailProdInfo> packageParts = CurrUserLogin.CurrRetailProdInfo.FindAll(pp => pp.ParentRetailLocalId == retail.RetailLocalId).ToList();
                foreach (RetailProdInfo r in packageParts)
                {
                    r.IsDel = true;
                }
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                //数据为0
                CustomerDisplay.DispiayType = CustomerDispiayType.Clear;
                // The customer display is cleared and shows 0.00.
                CustomerDisplay.DisplayData("0.00", true);
            }

            //注意数量展示
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string strTemp = PosPub.StrByLeftFormat(retail.GoodsName, 40) + Environment.NewLine;
                strTemp += "数  量:" + retail.Quantity.ToString("0.##") + Environment.NewLine;
                strTemp += "原  价:" + retail.SalePrice.ToString("0.00") + Environment.NewLine;
                strTemp += "优惠额:" + retail.DscTotal.ToString("0.00") + Environment.NewLine;
                strTemp += "小  计:" + retail.Total.ToString("0.00") + Environment.NewLine;
                string intCount = "";
                decimal OrderSaleCnt = 0;
                decimal OrderSaleTotal = 0;
                decimal TradeDscTotal = 0;
                CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref OrderSaleCnt, ref OrderSaleTotal, ref TradeDscTotal);
                intCount = "数量小计:" + OrderSaleCnt.ToString("0.##") + Environment.NewLine;
                intCount += "金额小计:" + OrderSaleTotal.ToString("0.00");
            }



        }
        /// <summary>
        /// 商品单品优惠
        /// </summary>
        public void ProdDsc(decimal Dsc)
        {
            try
            {
                // Dsc is the new line total, not the discount amount. It may not exceed the
                // undiscounted value, Total + DscTotal; for example, with Total 40 and DscTotal 0,
                // a Dsc of 45 is refused with a dialog.
                RetailProdInfo pProdRow = _froDetaliView.Retail;
                decimal undiscountedTotal = pProdRow.Total + pProdRow.DscTotal;
                if (undiscountedTotal.CompareTo(Dsc) < 0)
                {
                    string errString = "优惠金额过大！";
                    FrmConfirmDialog pDialog = new FrmConfirmDialog();
                    pDialog.SetInit(errString, false);
                    pDialog.ShowDialog();
                    return;
                }
                else
                {
                    pProdRow.IsDsc = true;
                    // The discount is the gap between the current total and the new one. For
                    // example, 40 − 36 gives DscTotal 4, Total 36 and, for quantity 2, an actual
                    // price of 18. A quantity of 0 throws here and ends in the error dialog below.
                    pProdRow.DscTotal = pProdRow.Total - Dsc;
                    pProdRow.Total = Dsc;
                    pProdRow.HandDscTotal = pProdRow.DscTotal;
                    pProdRow.SalePriceActual = pProdRow.Total / pProdRow.Quantity;
                    pProdRow.DscFlag = "2";
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                    {
                        string strTemp = PosPub.StrByLeftFormat(pProdRow.GoodsName, 40) + Environment.NewLine;
                        strTemp += "数  量:" + pProdRow.Quantity.ToString("0.##") + Environment.NewLine;
                        strTemp += "原  价:" + pProdRow.SalePrice.ToString("0.00") + Environment.NewLine;
                        strTemp += "优惠额:" + pProdRow.DscTotal.ToString("0.00") + Environment.NewLine;
                        strTemp += "小  计:" + pProdRow.Total.ToString("0.00") + Environment.NewLine;
                        string intCount = "";
                        decimal OrderSaleCnt = 0;
                        decimal OrderSaleTotal = 0;
                        decimal TradeDscTotal = 0;
                        CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref OrderSaleCnt, ref OrderSaleTotal, ref TradeDscTotal);
                        intCount = "数量小计:" + OrderSaleCnt.ToString("0.##") + Environment.NewLine;
                        intCount += "金额小计:" + OrderSaleTotal.ToString("0.00");
                    }

                    //*****写日志
                    string intriinfo = "商品单项优惠(" + pProdRow.GoodsCode + "-" + pProdRow.GoodsName + ")，优惠金额："
                                    + Dsc.ToString("0.00");
                    string powerclass = "100";
                    // Recalculates the whole trade over all lines except package parts, then shows
                    // this line's total on the customer display.
                    PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo.FindAll(v => !v.IsPackageRetail)
                        , true, false);
                    PosCalculate.ShowCustDisTotal(pProdRow.Total, false);
                    TradeProdBC.WritePosLog(intriinfo, powerclass);
                    // The discount marker "折" is appended to SpecNotice, or becomes it when
                    // SpecNotice is null. CancelProdDsc strips it again.
                    if (_froDetaliView.Retail.SpecNotice == null)
                    {
                        _froDetaliView.Retail.SpecNotice = "折";
                    }
                    else
                    {
                        _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice + "折";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user with its full text instead of being thrown
                // on.
                string errString = "不能进行单品优惠，错误原因:！" + ex.ToString();
                FrmConfirmDialog pDialog = new FrmConfirmDialog();
                pDialog.SetInit(errString, false);
                pDialog.ShowDialog();
                return;
            }
        }

        /// <summary>
        /// 单品折扣是否取消
        /// </summary>
        public void CancelProdDsc()
        {
            try
            {
                // The line goes back to a rate of 100 with no manual discount. A free line keeps
                // its gift discount of sale price × quantity and charges only the flavor price; a
                // paid line charges sale price + flavor price. For example, 20 + 1 for quantity 2
                // gives 42.
                RetailProdInfo pProdRow = _froDetaliView.Retail;
                pProdRow.IsDsc = false;
                pProdRow.DscRate = (decimal)100;
                if (pProdRow.IsFree)
                {
                    pProdRow.SalePriceActual = pProdRow.flavor_price;
                    pProdRow.DscTotal = pProdRow.SalePrice * pProdRow.Quantity;

                }
                else
                {
                    pProdRow.SalePriceActual = pProdRow.SalePrice+ pProdRow.flavor_price;
                    pProdRow.DscTotal = 0M;
                }
                pProdRow.Total = pProdRow.SalePriceActual * pProdRow.Quantity;
               
                if (_froDetaliView.Retail.SpecNotice != null)
                {
                    // Every "折" character is removed from SpecNotice.
                    _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice.Replace("折", "");
                }
            }
            catch (Exception)
            {

                // Exceptions are passed on to the caller unchanged.
                throw;
            }
        }
     

        /// <summary>
        /// 商品赠送
        /// </summary>
        public void ProdPresent()
        {
            // Giving a gift is allowed only in the refund and trade modes.
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易")
            {
                return;
            }
              
            //trade交易; 退货refund
            _froDetaliView.IsCanClose = false;
            // The gift-reason dialog, opened with SetInit(0), returns the chosen GiveBackReason in
            // its Tag.
            FrmGiveBackReason f = new FrmGiveBackReason();
            f.SetInit(0);
            if (DialogResult.OK == f.ShowDialog())
            {
                RetailProdInfo retail = null;
                try
                {
                    retail = _froDetaliView.Retail;
                }
                catch
                {
                    retail = null;
                }
                if (retail == null)
                {
                     return;
                }

                // A line that is already free returns here with IsCanClose still false and the
                // view left open.
                if (retail.IsFree)
                {
                    return;
                }
                retail.FreeReason = f.Tag as GiveBackReason;
                retail.FreeReasonString = retail.FreeReason.reason;
                retail.IsFree = true;
                // A gift discounts the whole sale value and charges only the spec prices. For
                // example, sale price 20, quantity 2 and flavor 1 give DscTotal 40 and total 2.
                retail.DscTotal = retail.SalePrice * retail.Quantity;
                retail.Total = retail.flavor_price * retail.Quantity;
                retail.DscFlag = "0";
                retail.MljTotal = 0;
                retail.SalePriceActual = retail.flavor_price;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                {
                    string strTemp = PosPub.StrByLeftFormat(retail.GoodsName, 40) + Environment.NewLine;
                    strTemp += "数  量:" + retail.Quantity.ToString("0.##") + Environment.NewLine;
                    strTemp += "原  价:" + retail.SalePrice.ToString("0.00") + Environment.NewLine;
                    strTemp += "优惠额:" + retail.DscTotal.ToString("0.00") + Environment.NewLine;
                    strTemp += "小  计:" + retail.Total.ToString("0.00") + Environment.NewLine;
                    string intCount = "";
                    decimal OrderSaleCnt = 0;
                    decimal OrderSaleTotal = 0;
                    decimal TradeDscTotal = 0;
                    CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref OrderSaleCnt, ref OrderSaleTotal, ref TradeDscTotal);
                    intCount = "数量小计:" + OrderSaleCnt.ToString("0.##") + Environment.NewLine;
                    intCount += "金额小计:" + OrderSaleTotal.ToString("0.00");
                }

                //*****写日志
                string intriinfo = "赠送商品(" + retail.GoodsCode + "-" + retail.GoodsName + ")，赠送金额："
                                + retail.DscTotal.ToString("0.00");
                string powerclass = "100";
                TradeProdBC.WritePosLog(intriinfo, powerclass);
                // When SpecNotice is null, it becomes just the gift marker "赠", and the view is
                // updated and closed at once, leaving IsCanClose false.
                if (_froDetaliView.Retail.SpecNotice == null)
                {
                    _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice + "赠";
                    _froDetaliView.Updata(true);
                    _froDetaliView.Close();
                    return;
                }
                else
                {
                    _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice + "赠";
                    _froDetaliView.btnzengsong.Text = "取消赠送";
                }
            }
            // Also reached when the reason dialog is cancelled, so the view updates and closes
            // either way.
            _froDetaliView.IsCanClose = true;

                _froDetaliView.Updata(true);
                _froDetaliView.Close();
        }

        /// <summary>
        /// 取消商品赠送
        /// </summary>
        public void CancelProdPresent()
        {
            
            //trade交易;退货refund
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易")
            {
                return;
            }

            RetailProdInfo retail = null;
            try
            {
                retail = _froDetaliView.Retail;
            }
            catch
            {
                retail = null;
            }
            if (retail == null)
            {
                return;
            }
            // Removing the gift restores the rate-based discount and charges the spec prices
            // again. For example, sale price 20, quantity 2, rate 90 and flavor 1 give DscTotal 4,
            // total 36 + 2 = 38 and actual price 19. A quantity of 0 throws when dividing.
            retail.IsFree = false;
            retail.DscTotal = Math.Abs(retail.SalePrice * retail.Quantity) * ((decimal)100.00 - _froDetaliView.Retail.DscRate) / (decimal)100.00;
            retail.Total = Math.Abs(retail.SalePrice * retail.Quantity) * _froDetaliView.Retail.DscRate / (decimal)100.00
                + retail.flavor_price * retail.Quantity;
            retail.DscFlag = "";
            retail.SalePriceActual = retail.Total / retail.Quantity;

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string strTemp = PosPub.StrByLeftFormat(retail.GoodsName, 40) + Environment.NewLine;
                strTemp += "数  量:" + retail.Quantity.ToString("0.##") + Environment.NewLine;
                strTemp += "原  价:" + retail.SalePrice.ToString("0.00") + Environment.NewLine;
                strTemp += "优惠额:" + retail.DscTotal.ToString("0.00") + Environment.NewLine;
                strTemp += "小  计:" + retail.Total.ToString("0.00") + Environment.NewLine;
                string intCount = "";
                decimal OrderSaleCnt = 0;
                decimal OrderSaleTotal = 0;
                decimal TradeDscTotal = 0;
                CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref OrderSaleCnt, ref OrderSaleTotal, ref TradeDscTotal);
                intCount = "数量小计:" + OrderSaleCnt.ToString("0.##") + Environment.NewLine;
                intCount += "金额小计:" + OrderSaleTotal.ToString("0.00");
            }

            if (_froDetaliView.Retail.SpecNotice != null)
            {
                // Every gift marker "赠" is removed from SpecNotice before the view is updated and
                // closed.
                _froDetaliView.Retail.SpecNotice = _froDetaliView.Retail.SpecNotice.Replace("赠", "");
            }
            _froDetaliView.btnzengsong.Text = "取消赠送";
            _froDetaliView.Updata(true);
            _froDetaliView.Close();
        }

        #endregion
    }
}
