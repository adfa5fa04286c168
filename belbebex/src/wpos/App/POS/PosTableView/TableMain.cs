/*
 * Builds and runs the table screen: a paged strip of area buttons in pBig above a paged grid of
 * table buttons in pBody, both drawn from the shared CurrUserLogin.CurrReadAllOpt.PosTableInfo
 * lists, with open and not-open counts on the bottom bar. The big_* and body_* fields hold paging
 * state. InitPageBigDate and InitPageBodyDate reset it, the arrow handlers move it, and InitBtnBig
 * and InitBtnbody rebuild the buttons for the current page. Clicking a table opens TableDetail;
 * afterwards the tables are reloaded and drawn again from area page one, and a payment result can
 * appear in mychangeStr until NoVisibleChange hides it. timer2 redraws whenever IsFirst is set,
 * timer3 patches buttons from NeedReflushTable when new-order flags are raised, and timer1
 * repaints the table buttons. btnReshi_Click downloads base data on a worker thread while
 * _canClickUpdata is false, and while it is false most other handlers show a wait dialog and
 * return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using System.Numerics;
using belbebex.wpos.App.POS.PosMember.Controller;
using System.Threading;

using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.UserDefined.Drawing;

namespace belbebex.wpos.App.POS.PosTableView
{
    using DownloadData = belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
    /// <summary>
    /// 桌台主界面
    /// </summary>
    public partial class TableMain : UserControl
    {
        #region Member
        //大的按钮参数
        //一页最大区域按钮数量
        private int big_pageSize = 0;
        //区域按钮的总数
        private int big_nMax = 0;
        //页总数
        private int big_pageCount = 0;
        //当前页码
        private int big_pageCurrent = 0;
        //下一页的第一个按钮索引
        private int big_nCurrent = 0;
        //小的按钮参数
        //一页显示的按钮数量(桌台数)
        private int body_pageSize = 0;
        //桌台按钮总数
        private int body_nMax = 0;
        //页总数
        private int body_pageCount = 0;
        //当前页码
        private int body_pageCurrent = 0;
        //下一页的第一个按钮索引
        private int body_nCurrent = 0;
        //本类使用的参数
        //当前选中的区域
        private int _areaId = 0;
        //表单自动动态生成的编号
        private int _tableId = 0;

        //区域集合、桌台集合
        private List<PosArea> _posAreas;
        /// <summary>
        /// Holds the tables being shown: either the whole shared list or a FindAll copy filtered by
        /// area or status. FindAll builds a new list of the same table objects, so a change made to
        /// a table through this list also shows in the shared PosTableList.
        /// </summary>
        private List<PosTableControl> _posTables;

        //菜品类
        private belbebex.wpos.App.Components.PosTrade.TradeProdBC _tradeProdBc;

        //是否可以关闭
        public bool _canCloseFlg = true;

        /// <summary>
        /// 是否可以单击更新
        /// </summary>
        private bool _canClickUpdata = true;

        //名称显示字数
        private int FontCount = 9;
        //菜品按钮的宽度
        private int ProdBtnH = 150;
        //菜品按钮的高度
        private int ProdBtnW = 150;
        //桌台按钮的宽度
        private int BodyBtnW = 150;
        //桌台按钮的高度
        private int BodyBtnH = 150;
        //区域按钮上下之间距
        private int ClsBigBtnH = 52;
        //桌台按钮上下之间距
        private int ClsSmallBtnH = 51;
        //记录当前区域类型
        private string _bigName = "";
        /// <summary>
        /// Left margin inside each table column, which is also the horizontal gap between buttons;
        /// InitBtnbody uses it for both size and position. InitPageBodyDate lowers it to 5 when
        /// IamgeShow is not 1, and nothing in this class sets it back to 9.
        /// </summary>
        private int TextSpaceW = 9;
        /// <summary>
        /// Top margin of each table row, which is also taken off the button height. It is lowered
        /// to 7 together with TextSpaceW.
        /// </summary>
        private int TextSpaceH = 11;

        /// <summary>
        /// 是否是第一次进入
        /// </summary>
        private bool IsFirst = true;

        /// <summary>
        /// Used only by btnReshi_Click's worker thread. It writes each new print-plan link to
        /// storage after the link is added to the in-memory list.
        /// </summary>
        Components.PosConfig.PosConfigBC _posConfigBc = new Components.PosConfig.PosConfigBC();
        #endregion
        /// <summary>
        /// Only lays out the designer controls. The designer enables all three timers, so timer2's
        /// first tick draws areas and tables from the shared lists whether or not SetInit has run.
        /// _tradeProdBc, the iniDiancai handler and the btnWaiMai and change-return handlers stay
        /// unset until SetInit and BindEvent are called.
        /// </summary>
        public TableMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the control once data is loaded. It sets the btnWaiMai caption from
        /// CurrUserLogin.Bussiness, places the change panel, takes the area and table lists, fills
        /// the bottom counts and creates _tradeProdBc, which metroBtnCreateVip_Click needs to store
        /// a new member. Each call attaches one more iniDiancaiClick handler.
        /// </summary>
        public void SetInit()
        {
            //名称
            this.btnWaiMai.Text = CurrUserLogin.Bussiness == "1" ? "外卖" : "外送";

            //各种消息打印位置
            Rectangle rect = new Rectangle();
            // The centre is worked out from the bounds of the screen showing the control, but Left
            // and Top are relative to pBody. On a 1920x1080 screen the 350x268 panel lands at
            // (785, 406) inside pBody, and its Bottom|Right anchor then moves it as pBody resizes.
            rect = System.Windows.Forms.Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.mychangeStr.Left = (width - this.mychangeStr.Width) / 2;
            this.mychangeStr.Top = (height - this.mychangeStr.Height) / 2;

            //绘画数据
            this._posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
            // The first table list is the whole shared list, the same set that _areaId 0 selects
            // in InitDateBody.
            this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;

            InitBottom();
            btnWaiMai.IsShowBorder = true;

            Components.PosTrade.Controller.PosCalculate.GetSaleCode();

            //实例化菜品函数类
            _tradeProdBc = new belbebex.wpos.App.Components.PosTrade.TradeProdBC();

            //注册点菜宝的初始化方法
            this.iniDiancai.Click += new EventHandler(iniDiancaiClick);
        }

        /// <summary>
        /// 初始化底部栏
        /// </summary>
        private void InitBottom()
        {
            // Counts come from the full shared PosTableList, not the filtered _posTables, so they
            // stay the same whatever area or filter is on screen. A table whose TableStatus is
            // neither 0 nor 1 is counted on neither button.
            this.btnTableOpen.Text = "已开台：" + CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 1).Count;
            this.btnTableNotOpen.Text = "未开台：" + CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 0).Count;
        }

        /// <summary>
        /// 页面绑定事件
        /// </summary>
        public void BindEvent()
        {
            // Both handlers are added with +=, so calling BindEvent twice makes each click run its
            // handler twice.
            this.btnWaiMai.Click += btnWaiMaiClick;
            //找零窗口的返回按钮
            this.mychangeStr.btnReturn.Click += ChangeReturn;
        }

        /// <summary>
        /// 找零窗口的返回按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeReturn(object sender, EventArgs e)
        {
            //关闭显示找零
            NoVisibleChange();
        }

        /// <summary>
        /// 外卖点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWaiMaiClick(object sender, EventArgs e)
        {
            // Starts a btnWaiMai order. It refuses while an update runs, shows a notice, clears
            // the leftover scale weight and the delivery fields of CurrSaleTradeInfo, sets
            // IsLaunchWaiMai and opens FrmTableGoods modally. Any exception, including one raised
            // inside the dialog, is logged and swallowed. The table grid is not rebuilt here after
            // the dialog closes.
            try
            {
                WXLog.Debug("后结窗口点击了【外卖】按钮");
                // _canClickUpdata is false only while btnReshi's worker thread runs. This guard,
                // repeated in most handlers, shows a wait dialog and stops the handler.
                if (!this._canClickUpdata)
                {
                    string mesg = "请稍后，正在进行数据更新！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }

                string mesg1 = "电话外卖不支持促销、优惠和套餐";
                // Bussiness "5" changes only the wording of the notice. The notice is shown in
                // every case and its result is not checked, so the order goes on after it closes.
                if (CurrUserLogin.Bussiness == "5")
                {
                    mesg1 = "电话外卖不支持促销、优惠和组合商品";
                }
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm1 = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm1.SetInit(mesg1, false);
                frmConfirm1.ShowDialog();

                // With automatic weighing on, BalanceLastWeight is reset to 0 before the goods
                // form opens. With it off, the stored weight is left as it is.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                {
                    //把电子称1的值清空
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                }
                //关闭显示找零
                NoVisibleChange();
                //在真正开始做这个单子之前，把所有关于该单子的扩充信息都清空，避免与上次单子混淆
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.CustName = "";
                CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";

                // IsLaunchWaiMai is set before the goods form opens and is not cleared anywhere in
                // this method. This handler opens FrmTableGoods with SetInit(2, 0), while a table
                // click goes through TableDetail instead.
                CurrUserLogin.IsLaunchWaiMai = true;
                FrmTableGoods tableGoods = new FrmTableGoods();
                tableGoods.SetInit(2, 0);
                tableGoods.ShowDialog();
                if (tableGoods != null) tableGoods.Dispose();
            }
            catch (Exception ex)
            {
                WXLog.Error("后结窗口点击了【外卖】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 初始化区域按钮数据
        /// </summary>
        private void InitArea()
        {
            //绘画数据
            this._posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
            // With no areas, pBig is emptied but the big_* paging values and _areaId keep their
            // old values, so the InitDateBody call that follows still filters by the previous area
            // id.
            if (_posAreas.Count > 0)
            {
                // InitPageBigDate draws page one and sets _areaId to the first area's id. It is
                // then overwritten with 0, so the first InitDateBody lists every table even though
                // the first area button is highlighted.
                InitPageBigDate();
                //默认重新初始值
                _areaId = 0;
            }
            else
            {
                this.pBig.Controls.Clear();
            }
        }

        /// <summary>
        /// 初始化区域按钮数据参数
        /// </summary>
        private void InitPageBigDate()
        {
            // The page size follows pBig's width: more than 1500 px gives 10 buttons, more than
            // 900 gives 8, anything else gives 6. A 739 px strip gets 6 buttons of 739 / 6 = 123
            // px each, and the integer division leaves the last few pixels empty.
            int width = pBig.Width;
            big_pageSize = 6;
            if (width > 1500)
            {
                big_pageSize = 10;
            }
            else if (width > 900)
            {
                big_pageSize = 8;
            }
            ProdBtnW = width / big_pageSize;

            if (_posAreas != null)
            {
                this.big_nMax = _posAreas.Count;
            }
            else
            {
                this.big_nMax = 0;
            }
            // Ceiling division: 14 areas at 6 per page give 14 / 6 = 2 with 2 left over, so 3
            // pages, while 12 areas give exactly 2 pages. With no areas the count is 0.
            big_pageCount = big_nMax / big_pageSize;
            if (big_nMax % big_pageSize > 0) big_pageCount++;
            // Goes back to page one and sets big_nCurrent to 0, the index of the first area to
            // draw. InitBtnBig advances it past each area it draws.
            big_pageCurrent = 1;
            big_nCurrent = 0;
            InitBtnBig();
        }

        /// <summary>
        /// 初始化区域各按钮
        /// </summary>
        private void InitBtnBig()
        {
            // Rebuilds the strip for big_pageCurrent, starting at index big_nCurrent.
            pBig.Controls.Clear();
            int i = 0;
            int BigCount = 0;

            List<PosArea> posArr = new List<PosArea>();
            //按一页最多显示数量计算
            if (big_pageCurrent == big_pageCount)
            {
                BigCount = big_nMax;
            }
            else
            {
                BigCount = big_pageSize * big_pageCurrent;
            }
            i = big_nCurrent;

            // -999 stays in _areaId only when the page range is empty; InitDateBody then filters
            // the tables by -999. When at least one area is drawn, the first area on the page
            // becomes the selected area and its name goes to _bigName.
            _areaId = -999;
            for (int bigi = i; bigi < BigCount; bigi++)
            {
                //得到第一个区域的信息
                if (bigi == i)
                {
                    _areaId = Convert.ToInt32(_posAreas[bigi].id);
                    _bigName = _posAreas[bigi].name;
                }
                posArr.Add(_posAreas[bigi]);
                big_nCurrent++;
            }

            int btnNameLen = 0;
            for (int bi = 0; bi < posArr.Count; bi++)
            {
                MetroFramework.Controls.MetroButton btn = new MetroFramework.Controls.MetroButton();

                // A name longer than FontCount (9) characters after trimming is cut to its last 9
                // characters with "**" in front, so a 12-character name keeps characters 3 to 11.
                // The full name goes into btn.Name and the area object into Tag for the click
                // handler.
                btnNameLen = posArr[bi].name.Trim().Length;
                if (btnNameLen > FontCount)
                {
                    btn.Text = "**" + posArr[bi].name.Trim().Substring(btnNameLen - FontCount, FontCount);
                }
                else
                {
                    btn.Text = posArr[bi].name;
                }
                btn.Name = posArr[bi].name;
                //设置按钮背景使用图片时,图片会被放大
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                // The first button on each page gets the orange selected colours, matching the
                // first area chosen above. The rest get the same grey unselected colours that
                // BigButtonClick uses when it resets the strip.
                if (bi == 0)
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
                btn.FontSize = MetroFramework.MetroButtonSize.Medium;
                btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;

                btn.Tag = posArr[bi];
                btn.Size = new Size(ProdBtnW, ClsBigBtnH);
                btn.Top = 1;
                // Buttons sit side by side with no gap: button bi starts at bi × ProdBtnW, so with
                // 123 px buttons the third one starts at x 246.
                btn.Left = bi * ProdBtnW;


                //这4行解决第一次不显示的问题
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.Click += new EventHandler(BigButtonClick);

                btn.TabStop = false;
                //无论UI线程在做什么，都会下正确继续该工作
                this.pBig.Invoke((MethodInvoker)delegate
                {
                    // Invoke runs the delegate on the thread that owns pBig's handle and returns
                    // once it has finished; when the caller is already on that thread it runs at
                    // once. It needs pBig's handle to exist.
                    this.pBig.SuspendLayout();
                    this.pBig.Controls.Add(btn);
                    //线程安全的调用方法
                    this.pBig.ResumeLayout();
                });
            }

        }

        /// <summary>
        /// 区域按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigButtonClick(object sender, EventArgs e)
        {
            // Selects an area. It refuses during an update, hides the change panel, recolours
            // every button in pBig grey and the clicked one orange, then filters the tables. An
            // area whose localid is "0" selects every table instead of filtering by its id, and an
            // area whose id is -999 is ignored before any recolouring.
            WXLog.Debug("后结窗口区域按钮点击事件" + sender.ToString());
            try
            {
                if (!this._canClickUpdata)
                {
                    string mesg = "请稍后，正在进行数据更新！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }
                //关闭显示找零
                NoVisibleChange();
                MetroFramework.Controls.MetroButton myControls = sender as MetroFramework.Controls.MetroButton;
                if (myControls != null)
                {
                    PosArea pArea = myControls.Tag as PosArea;
                    // Convert.ToInt32 throws on an id that is not numeric. The catch below logs it
                    // and nothing is redrawn.
                    if (pArea == null || Convert.ToInt32(pArea.id.ToString()) == -999)
                        return;

                    //重置所有按钮颜色
                    foreach (Control item in this.pBig.Controls)
                    {
                        if (item is MetroFramework.Controls.MetroButton)
                        {
                            var ctrl = item as MetroFramework.Controls.MetroButton;
                            ctrl.BackgroundImage = null;
                            ctrl.BackColor = Color.FromArgb(233, 233, 233);
                            ctrl.ForeColor = Color.FromArgb(93, 93, 93);
                        }
                    }
                    myControls.BackColor = Color.FromArgb(228, 108, 10);
                    myControls.ForeColor = Color.White;

                    // InitDateBody reads _areaId 0 as "no area filter", so this area shows the
                    // whole table list.
                    if (pArea.localid == "0")
                    {
                        _areaId = 0;
                    }
                    else
                    {
                        _areaId = Convert.ToInt32(pArea.id);
                    }
                    //绘画数据
                    InitDateBody();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("后结窗口区域点击事件异常" + sender.ToString(), ex);
            }
        }

        /// <summary>
        /// 初始化桌台数据
        /// </summary>
        public void InitDateBody()
        {
            // Takes the tables for _areaId from the shared list. When there are any, table paging
            // restarts at page one through InitPageBodyDate. When there are none, the old table
            // buttons are removed so no tables from the previous view stay on screen.
            if (_areaId == 0)
            {
                this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
            }
            else
            {
                this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.AreaId == _areaId);
            }
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                ClearTableButtons();
            }
        }

        /// <summary>
        /// 移除并释放桌台按钮
        /// </summary>
        private void ClearTableButtons()
        {
            // ToList takes a snapshot first, so removing controls inside the loop does not change
            // the sequence being walked. Only TableButton controls are removed, so labUpdateText
            // and mychangeStr stay. The page arrows are TableButtons too and go with the tables,
            // and each removed button is disposed.
            List<TableButton> btnsBody = pBody.Controls.OfType<TableButton>().ToList();
            foreach (TableButton control in btnsBody)
            {
                pBody.Controls.Remove(control);
                control.Dispose();
            }
        }

        /// <summary>
        /// 初始化桌台数据参数
        /// </summary>
        private void InitPageBodyDate()
        {
            //根据每页最大列数进行自适应调整按钮大小
            int width = this.pBody.Width;
            // Columns follow pBody's width: more than 1900 px gives 11, more than 1300 gives 9,
            // anything else gives 6. Rows are height / BodyBtnH. At the designer size of 1018x664
            // that is 6 columns of 169 px and 664 / 150 = 4 rows, so 24 tables per page, and 30
            // tables make 2 pages.
            int height = this.pBody.Height;
            int bodyWCount = 6;
            int bodyHCount;
            if (width > 1900)
            {
                bodyWCount = 11;
            }
            else if (width > 1300)
            {
                bodyWCount = 9;
            }

            BodyBtnW = width / bodyWCount;

            // Both branches compute the same row count. When IamgeShow is anything other than 1,
            // the margins are also narrowed to 5 and 7 before the buttons are laid out.
            if (1 != (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow))
            {
                //计算出最大行数
                bodyHCount = height / (BodyBtnH);
                //左右间距有变大,要在这里重设
                TextSpaceW = 5;
                TextSpaceH = 7;
            }
            else
            {
                bodyHCount = height / (BodyBtnH);
            }

            body_pageSize = bodyWCount * bodyHCount;
            if (this._posTables != null)
            {
                this.body_nMax = this._posTables.Count;
            }
            else
            {
                this.body_nMax = 0;
            }
            // Ceiling division, as for the area strip: 30 tables at 24 per page give 1 full page
            // plus a remainder, so 2 pages.
            body_pageCount = body_nMax / body_pageSize;
            if (body_nMax % body_pageSize > 0) body_pageCount++;
            body_pageCurrent = 1;
            body_nCurrent = 0;
            InitBtnbody(bodyWCount, bodyHCount);
        }

        /// <summary>
        /// 初始化桌台按钮
        /// </summary>
        private void InitBtnbody(int bodyWCount, int bodyHCount)
        {
            // Draws body_pageCurrent, starting at table index body_nCurrent, in a grid of
            // bodyHCount rows by bodyWCount columns. When there is more than one page, it adds
            // left and right page buttons after the last table.
            ClearTableButtons();

            int bodyi = 0;
            int BodyCount = 0;
            List<PosTableControl> posAr1 = new List<PosTableControl>();
            //按一页最多显示数量计算
            if (body_pageCurrent == body_pageCount)
            {
                // On the last page the end index is the total, and on any other page it is
                // pageSize × page. With 30 tables at 24 per page, page 1 takes indexes 0 to 23 and
                // page 2 takes 24 to 29, and body_nCurrent ends at the next start index.
                BodyCount = body_nMax;
            }
            else
            {
                BodyCount = body_pageSize * body_pageCurrent;
            }
            bodyi = body_nCurrent;

            for (int bi = bodyi; bi < BodyCount; bi++)
            {
                posAr1.Add(_posTables[bi]);
                body_nCurrent++;
            }

            int btnHeight = 34;
            int i = 0;
            //翻页按钮是否已添加
            bool pageBtnAdded = false;
            // One extra row and column are allocated so the page buttons still have a slot when a
            // full page ends at the last cell. With 24 tables on a 4x6 page, the loop reaches row
            // 4 with every table placed and puts the arrows in btnG[4, 4] and btnG[4, 5].
            TableButton[,] btnG = new TableButton[bodyHCount + 1, bodyWCount + 1];
            for (int Gi = 0; Gi < bodyHCount + 1; Gi++)
            {
                // Reached at the start of a row once every table of the page is placed. If there
                // is more than one page and the arrows are not yet added, the left and right
                // arrows are added and the outer loop ends; on a single page the loop just ends.
                if (i == posAr1.Count)
                {
                    if (body_pageCount != 1 && !pageBtnAdded)
                    {
                        //加按钮
                        btnG[Gi, bodyWCount - 2] = new TableButton();
                        btnG[Gi, bodyWCount - 2].Name = "向左翻页";
                        btnG[Gi, bodyWCount - 2].Tag = "向左翻页";
                        btnG[Gi, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, btnHeight);
                        // Both arrows sit on pBody's bottom edge (y = height − 34) under the first
                        // two columns, whichever row of btnG holds them. With 169 px columns and
                        // TextSpaceW 5, the left arrow is at x 5 and the right arrow at x 174.
                        btnG[Gi, bodyWCount - 2].Location = new Point(TextSpaceW, this.pBody.Height - btnHeight);
                        btnG[Gi, bodyWCount - 2].Text = "←";

                        btnG[Gi, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Medium;
                        btnG[Gi, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[Gi, bodyWCount - 2].Click += new EventHandler(btnBodyU_Click);
                        btnG[Gi, bodyWCount - 2].TabStop = false;
                        // Invoke runs the delegate before it returns, so btnG[Gi, ...] read
                        // through the captured loop variable is the button just created.
                        this.pBody.Invoke((MethodInvoker)delegate
                        {
                            this.pBody.SuspendLayout();
                            this.pBody.Controls.Add(btnG[Gi, bodyWCount - 2]);
                            this.pBody.ResumeLayout();
                        });

                        btnG[Gi, bodyWCount - 1] = new TableButton();
                        btnG[Gi, bodyWCount - 1].Name = "向右翻页";
                        btnG[Gi, bodyWCount - 1].Tag = "向右翻页";
                        btnG[Gi, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, btnHeight);
                        btnG[Gi, bodyWCount - 1].Text = "→";

                        btnG[Gi, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Medium;
                        btnG[Gi, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btnG[Gi, bodyWCount - 1].Location = new Point(BodyBtnW + TextSpaceW, this.pBody.Height - btnHeight);
                        btnG[Gi, bodyWCount - 1].Click += new EventHandler(btnBodyD_Click);
                        btnG[Gi, bodyWCount - 1].TabStop = false;
                        this.pBody.Invoke((MethodInvoker)delegate
                        {
                            this.pBody.SuspendLayout();
                            this.pBody.Controls.Add(btnG[Gi, bodyWCount - 1]);
                            this.pBody.ResumeLayout();
                        });

                        pageBtnAdded = true;
                        break;
                    }
                    else
                        break;
                }
                for (int Hi = 0; Hi < bodyWCount; Hi++)
                {
                    // Reached mid-row when the page's tables run out. This branch adds the arrows
                    // without checking pageBtnAdded, then breaks only the inner loop; the next
                    // outer pass sees i == posAr1.Count with pageBtnAdded true and stops. The
                    // arrows take the last two array slots of the row, and a table button already
                    // in one of those slots stays in pBody because only the array entry changes.
                    if (i == posAr1.Count)
                    {
                        if (body_pageCount != 1)
                        {
                            //加按钮
                            btnG[Gi, bodyWCount - 2] = new TableButton();
                            btnG[Gi, bodyWCount - 2].Name = "向左翻页";
                            btnG[Gi, bodyWCount - 2].Tag = "向左翻页";
                            btnG[Gi, bodyWCount - 2].Text = "←";

                            btnG[Gi, bodyWCount - 2].FontSize = MetroFramework.MetroButtonSize.Medium;
                            btnG[Gi, bodyWCount - 2].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                            btnG[Gi, bodyWCount - 2].Size = new Size(BodyBtnW - TextSpaceW, btnHeight);
                            btnG[Gi, bodyWCount - 2].Location = new Point(TextSpaceW, this.pBody.Height - btnHeight);
                            btnG[Gi, bodyWCount - 2].TabStop = false;
                            btnG[Gi, bodyWCount - 2].Click += new EventHandler(btnBodyU_Click);
                            this.pBody.Invoke((MethodInvoker)delegate
                            {
                                this.pBody.SuspendLayout();
                                this.pBody.Controls.Add(btnG[Gi, bodyWCount - 2]);
                                this.pBody.ResumeLayout();
                            });

                            btnG[Gi, bodyWCount - 1] = new TableButton();
                            btnG[Gi, bodyWCount - 1].Name = "向右翻页";
                            btnG[Gi, bodyWCount - 1].Tag = "向右翻页";
                            btnG[Gi, bodyWCount - 1].TabStop = false;
                            btnG[Gi, bodyWCount - 1].Size = new Size(BodyBtnW - TextSpaceW, btnHeight);
                            btnG[Gi, bodyWCount - 1].Text = "→";
                            btnG[Gi, bodyWCount - 1].FontSize = MetroFramework.MetroButtonSize.Medium;
                            btnG[Gi, bodyWCount - 1].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                            btnG[Gi, bodyWCount - 1].Location = new Point(BodyBtnW + TextSpaceW, this.pBody.Height - btnHeight);
                            btnG[Gi, bodyWCount - 1].Click += new EventHandler(btnBodyD_Click);
                            this.pBody.Invoke((MethodInvoker)delegate
                            {
                                this.pBody.SuspendLayout();
                                this.pBody.Controls.Add(btnG[Gi, bodyWCount - 1]);
                                this.pBody.ResumeLayout();
                            });
                            pageBtnAdded = true;
                            break;
                        }
                        else
                            break;
                    }

                    btnG[Gi, Hi] = new TableButton();
                    string str = "";
                    int strlen = 0;
                    try
                    {
                        // A null Name makes Trim throw. The catch treats that as length 0, so the
                        // name is used as it is.
                        strlen = posAr1[i].Name.Trim().Length;
                    }
                    catch (Exception)
                    {
                        strlen = 0;
                    }
                    // A long name keeps its last FontCount (9) characters with "*" after them, so
                    // "ABCDEFGHIJKL" (12 characters) becomes "DEFGHIJKL*". The length is taken
                    // after Trim, but the cut is made on the untrimmed Name.
                    if (strlen > FontCount)
                    {
                        str = posAr1[i].Name.Substring(strlen - FontCount, FontCount) + "*";
                    }
                    else
                    {
                        str = posAr1[i].Name;
                    }
                    btnG[Gi, Hi].Text = str;
                    btnG[Gi, Hi].TextAlign = ContentAlignment.BottomLeft;
                    // The table object is carried in Tag. BodyButtonClick passes it to
                    // TableDetail, and timer3_Tick matches it by LocalId.
                    btnG[Gi, Hi].Tag = posAr1[i];

                    btnG[Gi, Hi].UseCustomForeColor = true;
                    btnG[Gi, Hi].UseCustomBackColor = true;

                    btnG[Gi, Hi].FontSize = MetroFramework.MetroButtonSize.Tall;
                    btnG[Gi, Hi].FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btnG[Gi, Hi].TabStop = false;

                    // The button face is drawn from MutilColors: the code, the shortened name, a
                    // status line and, for open tables, a total line. IsShowPinTai is taken from
                    // the table's IsOrderTogether.
                    btnG[Gi, Hi].IsMutilColors = true;
                    btnG[Gi, Hi].IsShowBorder = true;
                    btnG[Gi, Hi].IsShowPinTai = posAr1[i].IsOrderTogether;

                    List<MutilColorAndPrictures> mutilColorAndPrictures = new List<MutilColorAndPrictures>();
                    MutilColorAndPrictures mutilColorAndPricti1 = new MutilColorAndPrictures();

                    mutilColorAndPricti1.Text = posAr1[i].Code; //桌台编码
                    mutilColorAndPricti1.DefaultColor = Color.Black;
                    mutilColorAndPricti1.DisableColor = Color.Black;
                    mutilColorAndPricti1.HoverColor = Color.Black;
                    mutilColorAndPricti1.PressColor = Color.Black;
                    mutilColorAndPricti1.FontSize = MetroFramework.MetroButtonSize.Small;
                    mutilColorAndPrictures.Add(mutilColorAndPricti1);

                    MutilColorAndPrictures mutilColorAndPricti2 = new MutilColorAndPrictures();
                    mutilColorAndPricti2.Text = str; //桌台名称
                    mutilColorAndPricti2.DefaultColor = Color.Black;
                    mutilColorAndPricti2.DisableColor = Color.Black;
                    mutilColorAndPricti2.HoverColor = Color.Black;
                    mutilColorAndPricti2.PressColor = Color.Black;
                    mutilColorAndPricti2.FontSize = MetroFramework.MetroButtonSize.Small;
                    mutilColorAndPrictures.Add(mutilColorAndPricti2);

                    MutilColorAndPrictures mutilColorAndPricti3 = new MutilColorAndPrictures();
                    //0-未开台，1-已开台
                    if (posAr1[i].TableStatus == 0)
                    {
                        mutilColorAndPricti3.Text = posAr1[i].Num + "人桌";
                        mutilColorAndPricti3.DefaultColor = Color.Black;
                        mutilColorAndPricti3.DisableColor = Color.Black;
                        mutilColorAndPricti3.HoverColor = Color.Black;
                        mutilColorAndPricti3.PressColor = Color.Black;
                        mutilColorAndPricti3.FontSize = MetroFramework.MetroButtonSize.ExtraSmall;
                        mutilColorAndPricti3.Image = belbebex.wpos.App.POS.Properties.Resources.未开台人数图标;

                        btnG[Gi, Hi].BorderColor = Color.FromArgb(4, 206, 230);
                        btnG[Gi, Hi].BackColor = Color.FromArgb(251, 255, 255);
                    }
                    else if (posAr1[i].TableStatus == 1)
                    {
                        mutilColorAndPricti3.Text = posAr1[i].TableAmount.ToString();
                        mutilColorAndPricti3.DateTime = posAr1[i].OpenTableAt;
                        mutilColorAndPricti3.DefaultColor = Color.Black;
                        mutilColorAndPricti3.DisableColor = Color.Black;
                        mutilColorAndPricti3.HoverColor = Color.Black;
                        mutilColorAndPricti3.PressColor = Color.Black;
                        mutilColorAndPricti3.FontSize = MetroFramework.MetroButtonSize.ExtraSmall;
                        mutilColorAndPricti3.Image = belbebex.wpos.App.POS.Properties.Resources.开台后人数图标;
                        mutilColorAndPricti3.Image2 = belbebex.wpos.App.POS.Properties.Resources.开台后时间图标;

                        btnG[Gi, Hi].BorderColor = Color.FromArgb(143, 195, 32);
                        btnG[Gi, Hi].BackColor = Color.FromArgb(203, 225, 152);
                    }
                    mutilColorAndPrictures.Add(mutilColorAndPricti3);

                    if (posAr1[i].TableStatus == 1)
                    {
                        MutilColorAndPrictures mutilColorAndPricti4 = new MutilColorAndPrictures();
                        // A total above 9999 gets four leading spaces, so 12345.6 prints as "
                        // 12345.60", while 85 prints as "85.00".
                        if (posAr1[i].total > 9999)
                        {
                            mutilColorAndPricti4.Text = "    " + posAr1[i].total.ToString("0.00");
                        }
                        else
                        {
                            mutilColorAndPricti4.Text = posAr1[i].total.ToString("0.00");
                        }

                        mutilColorAndPricti4.DefaultColor = Color.Black;
                        mutilColorAndPricti4.DisableColor = Color.Black;
                        mutilColorAndPricti4.HoverColor = Color.Black;
                        mutilColorAndPricti4.PressColor = Color.Black;
                        mutilColorAndPricti4.FontSize = MetroFramework.MetroButtonSize.ExtraSmall;
                        mutilColorAndPricti4.Image = belbebex.wpos.App.POS.Properties.Resources.开台后金额图标;
                        mutilColorAndPrictures.Add(mutilColorAndPricti4);
                    }

                    btnG[Gi, Hi].MutilColors = mutilColorAndPrictures;

                    btnG[Gi, Hi].ForeColor = Color.Black;
                    btnG[Gi, Hi].BackgroundImageLayout = ImageLayout.Stretch;
                    // For a 169 px column with margins 5 and 7, each button is 164 x 118 (150 − 7
                    // − 25). Rows are 140 px apart (BodyBtnH − 10) starting at y 7, so column 2 of
                    // row 1 lands at (343, 147).
                    btnG[Gi, Hi].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnH - TextSpaceH - 25);
                    btnG[Gi, Hi].Location = new Point(Hi * BodyBtnW + TextSpaceW, Gi * (BodyBtnH - 10) + TextSpaceH);
                    btnG[Gi, Hi].Click +=new EventHandler(BodyButtonClick);

                    // A table with Status 0 is drawn but disabled, so it cannot be clicked.
                    if (posAr1[i].Status == 0)
                    {
                        btnG[Gi, Hi].Enabled = false;
                    }

                    this.pBody.Invoke((MethodInvoker)delegate
                    {
                        this.pBody.SuspendLayout();
                        this.pBody.Controls.Add(btnG[Gi, Hi]);
                        this.pBody.ResumeLayout();
                    });
                    i++;
                }
            }
        }

        /// <summary>
        /// 桌台按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BodyButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the clicked table in TableDetail as a modal dialog. A Yes result shows
                // that payment's total, amount received and change in the change panel. The arrow
                // buttons get the paging handlers instead of this one, so only table buttons reach
                // here.
                WXLog.Debug("后结窗口点击了桌台菜品按钮" + sender.ToString());

                if (!this._canClickUpdata)
                {
                    string mesg = "请稍后，正在进行数据更新！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }
                NoVisibleChange();
                TableButton btnControls = sender as TableButton;
                if (btnControls != null)
                {
                    TableButton myControls = btnControls;
                    TableDetail tableDetail = new TableDetail();
                    tableDetail.PosTable = myControls.Tag as PosTableControl;
                    tableDetail.SetInit();
                    DialogResult dr = tableDetail.ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        SetChangeCap(tableDetail.total, tableDetail.payTotal, tableDetail.changeTotal);
                    }
                    if (tableDetail != null) tableDetail.Dispose();

                    // After the dialog, the area strip returns to page 1 and all tables are
                    // listed, whatever area or page was shown before, as the orders now stand
                    // (opened, moved, settled). InitArea must run before InitDateBody because
                    // it resets _areaId.
                    CurrUserLogin.CurrReadAllOpt.RefreshTable();
                    InitArea();
                    InitDateBody();
                    InitBottom();

                    // GetTotalMemory(true) forces a full garbage collection before it returns a
                    // value. The value is discarded, and this runs after every table dialog.
                    GC.GetTotalMemory(true);
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("后结窗口点击了桌台菜单按钮发生异常" + sender.ToString(), ex);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBodyU_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            //获得每页最大列数
            int width = this.pBody.Width;
            int height = this.pBody.Height;
            int bodyWCount = 6;
            if (width > 1900)
            {
                bodyWCount = 11;
            }
            else if (width > 1300)
            {
                bodyWCount = 9;
            }
            BodyBtnW = width / bodyWCount;
            int bodyHCount;
            bodyHCount = height / (BodyBtnH);

            // From page 1 the value drops to 0 and is clamped back to 1 without a redraw.
            // Otherwise the start index is body_pageSize × (page − 1), so moving to page 2 at 24
            // per page starts at index 24. body_pageSize keeps the value InitPageBodyDate last
            // set, while the grid shape is recomputed from pBody's current size.
            body_pageCurrent--;
            if (body_pageCurrent <= 0)
            {
                body_nCurrent = 0;
                body_pageCurrent = 1;
            }
            else
            {
                body_nCurrent = body_pageSize * (body_pageCurrent - 1);
                InitBtnbody(bodyWCount, bodyHCount);
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBodyD_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            //获得每页最大列数
            int width = this.pBody.Width;
            int height = this.pBody.Height;
            int bodyWCount = 6;
            if (width > 1900)
            {
                bodyWCount = 11;
            }
            else if (width > 1300)
            {
                bodyWCount = 9;
            }
            BodyBtnW = width / bodyWCount;
            int bodyHCount;
            bodyHCount = height / (BodyBtnH);

            // Past the last page the value is clamped to body_pageCount and nothing is redrawn, so
            // with 2 pages a click on page 2 leaves the grid as it is. Otherwise page 2 at 24 per
            // page starts at index 24.
            body_pageCurrent++;
            if (body_pageCurrent > body_pageCount)
            {
                body_nCurrent = body_pageSize * (body_pageCount - 1);
                body_pageCurrent = body_pageCount;
            }
            else
            {
                body_nCurrent = body_pageSize * (body_pageCurrent - 1);
                InitBtnbody(bodyWCount, bodyHCount);
            }
        }

        /// <summary>
        /// 定时器，定时刷新桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 33 s (the designer's Interval) and asks each table button to repaint from
            // its current MutilColors and Tag, without the grid being rebuilt.
            foreach (Control item in this.pBody.Controls)
            {
                if (item is TableButton)
                {
                    var ctrl = item as TableButton;
                    ctrl.Invalidate();
                }
            }
        }

        /// <summary>
        /// 展示全部区域按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            // Lists every table again without changing _areaId or the area highlight. An area page
            // turn afterwards calls InitDateBody, which goes back to filtering by area.
            this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                ClearTableButtons();
            }
        }

        /// <summary>
        /// 展示已开台按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTableOpen_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            // Shows only open tables (TableStatus 1) from the whole shared list, across every
            // area, and leaves _areaId unchanged.
            this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 1);
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                ClearTableButtons();
            }
        }

        /// <summary>
        /// 查看未开台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTableNotOpen_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            // Works like the open filter, but selects TableStatus 0 from the whole shared list.
            this._posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 0);
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                ClearTableButtons();
            }
        }

        #region 各种刷新
        /// <summary>
        /// 定时刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer2 ticks every 10 ms but does work only while IsFirst is true: on the first
                // tick after construction and on the first tick after a data update, because
                // btnReshi's worker sets IsFirst back to true. IsFirst is cleared before drawing,
                // so later ticks do nothing. The timer is switched off while drawing and on again
                // afterwards; if a step throws, the catch logs it and the timer stays off.
                if (IsFirst)
                {
                    timer2.Enabled = false;
                    if (IsFirst)
                    {
                        IsFirst = false;
                    }
                    this.InitArea();
                    this.InitDateBody();
                    this.InitBottom();
                    timer2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("桌台主界面timer2定时刷新界面出现异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 区域上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigU_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            // From area page 1 the value is clamped without a redraw. Otherwise InitBtnBig draws
            // the page starting at big_pageSize × (page − 1) and selects its first area, and
            // InitDateBody then lists that area's tables from table page one.
            this.big_pageCurrent--;
            if (big_pageCurrent <= 0)
            {
                big_nCurrent = 0;
                big_pageCurrent = 1;
            }
            else
            {
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                InitBtnBig();
                InitDateBody();
            }
        }

        /// <summary>
        /// 区域下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigD_Click(object sender, EventArgs e)
        {
            if (!this._canClickUpdata)
            {
                string mesg = "请稍后，正在进行数据更新！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                return;
            }
            NoVisibleChange();
            // Past the last area page the value is clamped and nothing is redrawn. Otherwise page
            // 2 at 6 per page starts at index 6, and the first area on it becomes the selected one
            // whose tables are listed.
            this.big_pageCurrent++;
            if (big_pageCurrent > big_pageCount)
            {
                big_nCurrent = big_pageSize * (big_pageCount - 1);
                big_pageCurrent = big_pageCount;
            }
            else
            {
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                InitBtnBig();
                InitDateBody();
            }
        }

        /// <summary>
        /// Fills the change panel with three amounts formatted to two decimals, sends the change
        /// amount to the customer display when bPlayStart is on, and shows the panel above the
        /// table buttons. BodyButtonClick calls it after a Yes from TableDetail, and
        /// NoVisibleChange undoes it.
        /// </summary>
        public void SetChangeCap(decimal total, decimal totalGive, decimal changeTotal)
        {
            this.mychangeStr.labZongji.Text = "总计：" + total.ToString("0.00") + "元";
            this.mychangeStr.labYiShou.Text = "已收" + totalGive.ToString("0.00") + "元";
            this.mychangeStr.labZhaoling.Text = "找零" + changeTotal.ToString("0.00") + "元";
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.Amount;
                CustomerDisplay.DisplayData(changeTotal.ToString("0.00"), true);
            }
            if (!this.mychangeStr.Visible)
            {
                this.mychangeStr.Visible = true;
                this.mychangeStr.BringToFront();
            }
        }

        /// <summary>
        /// 关闭某些显示
        /// 双屏尚存问题
        /// </summary>
        public void NoVisibleChange()
        {
            //回复双屏
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                // Whenever bPlayStart is on, this puts the customer display back to Page mode
                // showing "0.00", even if the change panel is already hidden, so every guarded
                // handler resets the display.
                CustomerDisplay.DispiayType = CustomerDispiayType.Page;
                CustomerDisplay.DisplayData("0.00", true);
            }
            //隐藏找零
            if (this.mychangeStr.Visible)
            {
                this.mychangeStr.Visible = false;
            }
        }
        #endregion
        /// <summary>
        /// 开钱箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenCash_Click(object sender, EventArgs e)
        {
            // The new thread only passes the work back to the UI thread with Invoke, so the drawer
            // call itself runs on the UI thread once the click handler has returned. The catch
            // here covers creating and starting the thread, not the drawer call. BankPosType 0
            // uses PosPrintController.OpenTheBox, and any other value goes through OpenYinlian.
            WXLog.Debug("点击了【开钱箱】按钮");
            try
            {
                ThreadStart threadDel = () =>
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
                        {
                            PosPrintController posPrintController = new PosPrintController();
                            posPrintController.OpenTheBox();
                        }
                        else
                        {
                            OpenYinlian();
                        }
                    }));
                };
                new Thread(threadDel).Start();
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【开钱箱】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Sends a request through CreditTrans.creditTrans and gives it a 40-byte buffer for the
        /// reply. The request is the tenant padded to 10 characters, the cashier code padded to 10,
        /// type "0" and twelve zero digits, 33 characters in all. Any exception shows a dialog
        /// asking the user to press the cancel button on the device, and logs the same text.
        /// </summary>
        private void OpenYinlian()
        {
            string result = "";
            try
            {
                byte[] transReq = new byte[33];
                byte[] transRes = new byte[40];
                // PadRight only lengthens, so a tenant or cashier code longer than 10 characters
                // makes the request longer than 33 characters and shifts the later fields.
                string branchCode = CurrUserLogin.PosTenant.PadRight(10, ' ');
                string posCode = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                string transType = "0";
                string moneyLength = "000000000000";
                // Encoding.Default is the system's default code page on .NET Framework, so the
                // byte count matches the character count only for single-byte characters.
                transReq = Encoding.Default.GetBytes(branchCode + posCode + transType + moneyLength);
                Components.PosWeb.CreditTrans.creditTrans(transReq, transRes);
                result = Encoding.Default.GetString(transRes);
                string str = result.Substring(0, 2);
            }
            catch (Exception)
            {
                string mesg = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                frmConfirm.SetInit(mesg, false);
                frmConfirm.ShowDialog();
                WXLog.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！");
            }

        }

        /// <summary>
        /// 授权按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVipChoose_Click(object sender, EventArgs e)
        {
            // Checks or obtains the POS authorization. For VipSysType 0 it needs the cloud
            // connection. With a stored AuthCard and SecretKey it first asks VerifyAuthCardInfo,
            // and it calls GetSecretKey(true) only when that fails or either value is empty. A
            // failed GetSecretKey shows a message only when isMemShouQuan is set.
            WXLog.Debug("点击了【授权】按钮");
            try
            {
                if (!this._canClickUpdata)
                {
                    string mesg = "请稍后，正在进行数据更新！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)//内部系统
                {
                    if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        //以已有的授权号先向云后台发送申请，看权限是否已有（比如在别的机子上授权后，生成的授权码可应用到整个系统）
                        bool isNeddVerify = true;//需要验证授权
                        // Both values must be non-empty for the stored pair to be tried.
                        // VerifyAuthCardInfo clears them when a recheck fails, so the next click
                        // goes straight to GetSecretKey.
                        if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(CurrUserLogin.SecretKey))
                        {
                            bool verifyResult = VerifyAuthCardInfo();
                            if (verifyResult)
                            {
                                isNeddVerify = false;
                            }
                        }
                        if (isNeddVerify)
                        {
                            bool isScuess = CurrUserLogin.CurrentUserRight.GetSecretKey(true);
                            string str = "";
                            if (isScuess)
                            {
                                str = "POS当前授权成功！";
                                belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                                frmConfirm.SetInit(str, false);
                                frmConfirm.ShowDialog();
                            }
                            else
                            {
                                if (CurrUserLogin.CurrentUserRight.isMemShouQuan)
                                {
                                    str = "POS当前授权失败！";
                                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                                    frmConfirm.SetInit(str, false);
                                    frmConfirm.ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            string str = "POS当前已成功授权，不需要再次授权！";
                            belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                            frmConfirm.SetInit(str, false);
                            frmConfirm.ShowDialog();
                        }


                    }
                    else
                    {
                        string str = "服务器已断开！";
                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                        frmConfirm.SetInit(str, false);
                        frmConfirm.ShowDialog();
                    }
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)//外部系统
                {
                    Components.PosMember.View.FrmMemberPutIn frmmemberin = new Components.PosMember.View.FrmMemberPutIn();
                    frmmemberin._sign = 1;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【授权】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 联网核实
        /// 要不要用 SecretKey 验证核实过后
        /// 有效
        /// </summary>
        /// <returns></returns>
        private bool VerifyAuthCardInfo()
        {
            // Returns true when the server accepts the stored AuthCard and SecretKey. If it does
            // not, the method fetches the server's RSA exponent and modulus, requests a new key
            // with the tenant and POS code, decrypts the returned Data with RSAPrivateKeyCrypto
            // using that exponent and modulus, stores the result as SecretKey and verifies again.
            // A second rejection clears both values; a failed key request leaves them as they were
            // and returns false. Any exception is logged and returns false.
            bool isResult = false;
            try
            {
                string result = Components.PosWeb.PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                JObject jo = Components.PosWeb.PosApi.JsonToJobject(result);
                string Result = (string)jo["Result"];
                // Only the exact string "SUCCESS" counts. Any other Result, or none at all, moves
                // on to fetching a new key.
                if (Result == "SUCCESS")//本地数据已成功授权，不用这里联网再验证
                {
                    isResult = true;
                }
                else
                {
                    //获取服务器公钥
                    string returnPosSecretKeyRsa = Components.PosWeb.PosApi.Rsa();
                    JObject res = Components.PosWeb.PosApi.JsonToJobject(returnPosSecretKeyRsa);
                    string ResultRsa = (string)res["Result"];
                    if (ResultRsa == "SUCCESS")
                    {
                        string exponents = (string)res["exponent"];
                        string modulus = (string)res["modulus"];
                        //公钥加密商户号aes密钥 
                        returnPosSecretKeyRsa = Components.PosWeb.PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponents, modulus);
                        res = Components.PosWeb.PosApi.JsonToJobject(returnPosSecretKeyRsa);
                        Result = (string)res["Result"];
                        if (Result == "SUCCESS")
                        {
                            //rsa私钥解密得到aes密钥
                            String secretKeyRSA = (String)res["Data"];
                            string mySecretKeyRsa = Components.PosWeb.RSAPrivateKeyCrypto.Decrypt(secretKeyRSA, exponents, modulus);
                            CurrUserLogin.SecretKey = mySecretKeyRsa;
                            result = Components.PosWeb.PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                            jo = Components.PosWeb.PosApi.JsonToJobject(result);
                            Result = (string)jo["Result"];
                            if (Result == "SUCCESS")
                            {
                                isResult = true;
                            }
                            else
                            {
                                CurrUserLogin.SecretKey = "";
                                CurrUserLogin.AuthCard = "";
                                isResult = false;
                            }
                        }
                        else
                        {
                            WXLog.Debug("获取公钥授权失败！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isResult = false;
                WXLog.Error("本地授权信息向云后台发送申请过程中发生错误：" + ex.ToString());
            }
            return isResult;
        }

        /// <summary>
        /// 数据更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReshi_Click(object sender, EventArgs e)
        {
            // Downloads fresh base data from the server. It returns with a message when the cloud
            // connection is down, and returns silently while another update is running. Everything
            // after these checks runs on a worker thread.
            WXLog.Debug("点击了【数据更新】按钮");
            try
            {

                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("服务器连接异常，请稍后再试");
                    return;
                }

                if (!this._canClickUpdata)
                {
                    return;
                }

                //启动更新
                List<object> objects = null;
                // The download runs on a worker thread, and every label change is passed back with
                // Invoke. The surrounding catch only covers creating and starting the thread; an
                // exception thrown inside the thread body is logged there and the flags are reset.
                new Thread(() =>
                {
                    try
                    {
                    // The flags are set inside the worker, so other handlers start refusing, and
                    // _canCloseFlg reads false, only once the thread is running. Both flags are
                    // set back to true at the end or in the catch.
                    this._canCloseFlg = false;
                    this._canClickUpdata = false;
                    bool isNew = false;

                    #region 借用之前的代码框架
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Visible = true;
                        this.labUpdateText.Text = "正在获取门店信息   ";
                        this.labUpdateText.BackColor = Color.FromArgb(238, 145, 37);
                    }));
                    // Each GetNewData call fetches one data set by name, in a fixed order, with
                    // isNew false for every call. CommitData is called once, after the last of
                    // them.
                    objects = DownloadData.DowloadBaseDate.GetNewData("Branch", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取门店信息失败   ";
                        }));
                    }
                    //获取员工信息
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取人员信息   ";
                    }));

                    objects = DownloadData.DowloadBaseDate.GetNewData("Employee", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取人员信息失败   ";
                        }));
                    }

                    #region 商品口味数据

                    //获取概念的物品/服务数据（包含菜品等所有产品。 商超系统通过isdeleted来同步菜品）
                    DownloadData.DowloadBaseDate.GetNewData("Res", isNew);
                    //获取商品口味信息
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取商品口味信息   ";
                    }));

                    DownloadData.DowloadBaseDate.GetNewData("GoodsSpec", isNew);

                    //获得所有的方案
                    List<PosPrintPlan> posPrintPlans = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(mm => (int?)mm.isAutoAddPaint == 0 && mm.plantype == 1);
                    //获得商品口味的关系集合
                    List<PosPrintPlanGoodr> posPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.idtype == 0);

                    //再获取系统表里的菜品信息
                    List<object> objs = DownloadData.DowloadBaseDate.GetNewData("Goods", isNew);
                    if (objs != null && objs.Count > 0)
                    {
                        // Goods flagged isdeleted are left out before linking.
                        List<Goods> goods = objs.ConvertAll<Goods>(s => { return (Goods)s; }).FindAll(p => !p.isdeleted);

                        //如果打印方案和菜品口味和菜品信息都不能为空
                        if (posPrintPlans.Count > 0 && goods != null && goods.Count > 0 && posPrintPlanGoodrs.Count > 0)
                        {
                            // Each plan link whose newplanid matches a selected plan's localid is
                            // kept. Every goods item whose catid equals a kept link's chooseid
                            // gets its own idtype 1 link to the same plan: a link to category 7 in
                            // plan P plus goods 42 of category 7 give a new entry with chooseid 42
                            // and newplanid P. An entry with the same name, plan and goods id is
                            // never added twice, so repeated updates add nothing new.
                            List<PosPrintPlanGoodr> selectedPlanEntries = new List<PosPrintPlanGoodr>();
                            //分离出与当前有关的菜品口味集合
                            foreach (var planEntry in posPrintPlanGoodrs)
                            {
                                if (posPrintPlans.FindAll(ll => ll.localid == planEntry.newplanid).Count > 0)
                                {
                                    selectedPlanEntries.Add(planEntry);
                                }
                            }
                            foreach (var goodsItem in goods)
                            {
                                //如果发现没有该口味或做法时，在中间关系表将其添加上
                                for (int i = 0; i < selectedPlanEntries.Count; i++)
                                {
                                    if (goodsItem.catid == selectedPlanEntries[i].chooseid)
                                    {
                                        PosPrintPlanGoodr newEntry = new PosPrintPlanGoodr();
                                        newEntry.chooseid = goodsItem.id;
                                        newEntry.choosename = goodsItem.goodsname;
                                        newEntry.idtype = 1;
                                        newEntry.localid = Guid.NewGuid().ToString();
                                        newEntry.newplanid = selectedPlanEntries[i].newplanid;
                                        List<PosPrintPlanGoodr> sameNameEntries = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.choosename == goodsItem.goodsname && p.newplanid == selectedPlanEntries[i].newplanid).ToList();
                                        if (goods.FindAll(p => p.catid == goodsItem.catid).Count > 0)
                                        {
                                            if (sameNameEntries.FindAll(p => p.chooseid == goodsItem.id).Count <= 0)
                                            {
                                                // The new link goes into the shared list first and
                                                // is then written through _posConfigBc, so the
                                                // in-memory and stored lists both gain it. The
                                                // duplicate check is rebuilt from the shared list on
                                                // every pass, so later passes of this loop see the
                                                // new link.
                                                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(newEntry);

                                                _posConfigBc.InsertPosPrintPlanGoodsR(newEntry);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion


                    //获取概念的规格
                    DownloadData.DowloadBaseDate.GetNewData("GoodsSpecR", isNew);
                    //获取概念的单位
                    DownloadData.DowloadBaseDate.GetNewData("GoodsUnit", isNew);
                    //获取概念的商品分类
                    objects = DownloadData.DowloadBaseDate.GetNewData("Category", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取商品口味信息失败   ";
                        }));
                    }

                    #endregion

                    //M2 桌台结构调整后的信息 
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取桌台信息   ";
                    }));
                    // Areas and tables are downloaded here, but the screen is redrawn only after
                    // IsFirst is set at the end and timer2 runs.
                    DownloadData.DowloadBaseDate.GetNewData("BranchArea", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("BranchTable", isNew);

                    #region   套餐数据
                    //获取套餐信息
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取套餐信息   ";
                    }));

                    objs = DownloadData.DowloadBaseDate.GetNewData("Package", isNew);
                    if (objs != null && objs.Count > 0)
                    {
                        List<Package> package = objs.ConvertAll<Package>(s => { return (Package)s; }).FindAll(p => !p.isdeleted);
                        //如果打印方案和菜品口味和菜品信息都不能为空
                        if (posPrintPlans.Count > 0 && package != null && package.Count > 0 && posPrintPlanGoodrs.Count > 0)
                        {
                            List<PosPrintPlanGoodr> selectedPlanEntries = new List<PosPrintPlanGoodr>();
                            //分离出与当前有关的菜品口味集合
                            foreach (var planEntry in posPrintPlanGoodrs)
                            {
                                // For packages, only links with chooseid 0 in a selected plan
                                // count. Each such link gives every package that is not deleted
                                // its own idtype 1 entry in that plan, skipped when an entry with
                                // the same name, plan and package id already exists.
                                if (posPrintPlans.FindAll(ll => ll.localid == planEntry.newplanid && planEntry.chooseid == 0).Count > 0)
                                {
                                    selectedPlanEntries.Add(planEntry);
                                }
                            }
                            foreach (var pack in package)
                            {
                                if (selectedPlanEntries.Count > 0)
                                {

                                    for (int i = 0; i < selectedPlanEntries.Count; i++)
                                    {
                                        PosPrintPlanGoodr newEntry = new PosPrintPlanGoodr();
                                        newEntry.chooseid = pack.id;
                                        newEntry.choosename = pack.packagename;
                                        newEntry.idtype = 1;
                                        newEntry.localid = Guid.NewGuid().ToString();
                                        newEntry.newplanid = selectedPlanEntries[i].newplanid;
                                        List<PosPrintPlanGoodr> sameNameEntries = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.choosename == pack.packagename && p.newplanid == selectedPlanEntries[i].newplanid).ToList();
                                        if (sameNameEntries.FindAll(p => p.chooseid == pack.id).Count <= 0)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(newEntry);
                                            _posConfigBc.InsertPosPrintPlanGoodsR(newEntry);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //获取套餐组关系数据
                    DownloadData.DowloadBaseDate.GetNewData("GroupGoods", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("PackageGroup", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取套餐信息失败   ";
                        }));
                    }

                    #endregion

                    //获取概念的系统通用参数

                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取基础配置信息   ";
                    }));
                    DownloadData.DowloadBaseDate.GetNewData("PosConfig", isNew);
                    //获取支付方式
                    DownloadData.DowloadBaseDate.GetNewData("Payment", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取基础配置信息失败   ";
                        }));
                    }
                    //1.14获取概念的会员类型
                    DownloadData.DowloadBaseDate.GetNewData("VipType", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取会员信息失败   ";
                        }));

                    }

                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取促销信息   ";
                    }));
                    //获取概念的菜品/服务促销 满减/用餐特惠/买赠/买折
                    DownloadData.DowloadBaseDate.GetNewData("DietPromotion", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("DietPromotionBuyGive", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("DietPromotionDiscount", isNew);
                    objects = DownloadData.DowloadBaseDate.GetNewData("DietPromotionSatisfyReduce", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("DietPromotionSpecial", isNew);
                    DownloadData.DowloadBaseDate.GetNewData("DietPromotionTotalReduce", isNew);
                    if (objects == null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "获取促销信息失败   ";
                        }));
                    }

                    //获取赠菜和退菜原因集团级权限表
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在获取赠菜、退菜原因   ";
                    }));
                    objects = DownloadData.DowloadBaseDate.GetNewData("GiveBackReason", isNew);
                    //*******************************数据更新开始*******************************
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Text = "正在应用数据更改   ";
                    }));
                    //更新数据
                    DownloadData.DowloadBaseDate.CommitData();
                    //更新完基础数据后，要重新显示按钮
                    if (objects != null)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.labUpdateText.Text = "数据更新完成   ";
                        }));
                    }
                    // A missing CurrReadAllOpt is created again before the static InitParam runs.
                    if (null == CurrUserLogin.CurrReadAllOpt)
                    {
                        CurrUserLogin.CurrReadAllOpt = new belbebex.wpos.App.Components.PosTrade.ReadAllOpt();
                    }
                    //更新界面控件之前把打印机的参数配一下
                    belbebex.wpos.App.Components.PosTrade.ReadAllOpt.InitParam();
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.labUpdateText.Visible = false;
                    }));
                    // Both flags are back to true before IsFirst is set, so the next timer2 tick
                    // redraws the areas, tables and counts from the refreshed lists.
                    this._canCloseFlg = true;
                    this._canClickUpdata = true;
                    //******************************* 数据更新结束 *******************************
                    IsFirst = true;
                    }
                    catch (Exception ex)
                    {
                        // If any step throws, the label stays as it was and IsFirst is not set, so
                        // the screen is not redrawn. Only the two flags are restored.
                        WXLog.Error("数据更新过程中发生异常", ex);
                        this._canCloseFlg = true;
                        this._canClickUpdata = true;
                    }

                }).Start();
            }
            catch (Exception ex)
            {
                WXLog.Error("点击【数据更新】按钮发生异常", ex);
            }
        }

        /// <summary>
        /// 定时器：有新的订单时刷新对应的桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs every 2 s. Because && binds tighter than ||, the test is IsExistWXOrder, or
                // (ReceviceAppOrder or ReceviceWxOrder is 1 and IsExistAppOrWxOrder is set). While
                // the pass runs the timer is off and both flags are cleared, so a flag raised
                // after they are cleared is handled on a later tick.
                if (CurrUserLogin.CurrReadAllOpt.IsExistWXOrder || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1) && CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder)
                {
                    this.timer3.Enabled = false;

                    if (CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder)
                    {
                        CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = false;
                    }
                    if (CurrUserLogin.CurrReadAllOpt.IsExistWXOrder)
                    {
                        CurrUserLogin.CurrReadAllOpt.IsExistWXOrder = false;
                    }

                    //更新
                    List<TableButton> btnsBody = pBody.Controls.OfType<TableButton>().Select(c => c).ToList();
                    // Only TableButtons whose Tag is a PosTableControl are considered. The page
                    // arrows carry a string Tag, so the as cast returns null and they are skipped.
                    foreach (TableButton bodyButton in btnsBody)
                    {
                        PosTableControl table = bodyButton.Tag as PosTableControl;
                        if (table != null)
                        {
                            #region 会更具LocalId匹配应该需要更新的桌台
                            // Only buttons on the current page are matched, by LocalId. Tables on
                            // other pages or outside the current filter are the same objects as in
                            // the shared list, which the order code has already updated.
                            PosTableControl myPostable = CurrUserLogin.CurrReadAllOpt.NeedReflushTable.FindAll(p => p.LocalId == table.LocalId).FirstOrDefault();
                            if (null != myPostable)
                            {
                                // A matched table is marked open (TableStatus 1) and takes the
                                // total, seat amount and open time of the queued copy. Its face is
                                // rebuilt with four lines and the green open-table colours.
                                table.total = myPostable.total;
                                table.TableAmount = Convert.ToInt32(myPostable.TableAmount);
                                table.OpenTableAt = myPostable.OpenTableAt;
                                table.TableStatus = 1;
                                //根据开台情况设置描述名

                                int strlen = 0;
                                string str = "";
                                try
                                {
                                    strlen = table.Name.Trim().Length;
                                }
                                catch (Exception)
                                {
                                    strlen = 0;
                                }
                                if (strlen > FontCount)
                                {
                                    str = table.Name.Substring(strlen - FontCount, FontCount) + "*";
                                }
                                else
                                {
                                    str = table.Name;
                                }

                                List<MutilColorAndPrictures> mutilColorAndPrictures = new List<MutilColorAndPrictures>();
                                MutilColorAndPrictures mutilColorAndPricti1 = new MutilColorAndPrictures();
                                mutilColorAndPricti1.Text = table.Code; //桌台编码
                                mutilColorAndPricti1.DefaultColor = Color.Black;
                                mutilColorAndPricti1.DisableColor = Color.Black;
                                mutilColorAndPricti1.HoverColor = Color.Black;
                                mutilColorAndPricti1.PressColor = Color.Black;
                                mutilColorAndPricti1.FontSize = MetroFramework.MetroButtonSize.Small;
                                mutilColorAndPrictures.Add(mutilColorAndPricti1);

                                MutilColorAndPrictures mutilColorAndPricti2 = new MutilColorAndPrictures();
                                mutilColorAndPricti2.Text = str; //桌台名称
                                mutilColorAndPricti2.DefaultColor = Color.Black;
                                mutilColorAndPricti2.DisableColor = Color.Black;
                                mutilColorAndPricti2.HoverColor = Color.Black;
                                mutilColorAndPricti2.PressColor = Color.Black;
                                mutilColorAndPricti2.FontSize = MetroFramework.MetroButtonSize.Small;
                                mutilColorAndPrictures.Add(mutilColorAndPricti2);

                                MutilColorAndPrictures mutilColorAndPricti3 = new MutilColorAndPrictures();
                                mutilColorAndPricti3.Text = table.TableAmount.ToString();
                                mutilColorAndPricti3.DateTime = table.OpenTableAt;
                                mutilColorAndPricti3.DefaultColor = Color.Black;
                                mutilColorAndPricti3.DisableColor = Color.Black;
                                mutilColorAndPricti3.HoverColor = Color.Black;
                                mutilColorAndPricti3.PressColor = Color.Black;
                                mutilColorAndPricti3.FontSize = MetroFramework.MetroButtonSize.ExtraSmall;
                                mutilColorAndPricti3.Image = belbebex.wpos.App.POS.Properties.Resources.开台后人数图标;
                                mutilColorAndPricti3.Image2 = belbebex.wpos.App.POS.Properties.Resources.开台后时间图标;

                                bodyButton.BorderColor = Color.FromArgb(143, 195, 32);
                                bodyButton.BackColor = Color.FromArgb(203, 225, 152);
                                mutilColorAndPrictures.Add(mutilColorAndPricti3);

                                MutilColorAndPrictures mutilColorAndPricti4 = new MutilColorAndPrictures();
                                mutilColorAndPricti4.Text = table.total.ToString("0.00");
                                mutilColorAndPricti4.DefaultColor = Color.Black;
                                mutilColorAndPricti4.DisableColor = Color.Black;
                                mutilColorAndPricti4.HoverColor = Color.Black;
                                mutilColorAndPricti4.PressColor = Color.Black;
                                mutilColorAndPricti4.FontSize = MetroFramework.MetroButtonSize.ExtraSmall;
                                mutilColorAndPricti4.Image = belbebex.wpos.App.POS.Properties.Resources.开台后金额图标;
                                mutilColorAndPrictures.Add(mutilColorAndPricti4);

                                bodyButton.MutilColors = mutilColorAndPrictures;
                                bodyButton.Tag = table;
                            }
                            #endregion
                        }
                    }
                    //更新完清空原来的缓存集合
                    CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Clear();
                    this.InitBottom();
                    this.timer3.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("桌台主界面timer3定时刷新界面出现异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 增加会员的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroBtnCreateVip_Click(object sender, EventArgs e)
        {
            // Adds or edits a member, but only when GetSecretKey(false) succeeds and no update is
            // running. A Yes from FrmMemberPutIn opens FrmMemberUpdate for the entered vipcode,
            // together with the card code when one was read. Abort leads to creating a new member
            // after the key is checked again.
            WXLog.Debug("点击了【新增会员】按钮");
            try
            {
                #region

                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
                {
                    string mesg = "请先获得授权后再操作！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }

                if (!this._canClickUpdata)
                {
                    string mesg = "请稍后，正在进行数据更新！";
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                    frmConfirm.SetInit(mesg, false);
                    frmConfirm.ShowDialog();
                    return;
                }
                Components.PosMember.View.FrmMemberPutIn cardCode = new Components.PosMember.View.FrmMemberPutIn();
                DialogResult dialogResult = cardCode.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    FrmMemberUpdate frmMemberUpdate = new FrmMemberUpdate(false);
                    if (!string.IsNullOrEmpty(cardCode.vipCardCode))
                    {
                        frmMemberUpdate.SetInit(cardCode.vipcode, cardCode.vipCardCode);
                    }
                    else
                    {
                        frmMemberUpdate.SetInit(cardCode.vipcode);
                    }

                    frmMemberUpdate.ShowDialog();
                    if (frmMemberUpdate != null)
                    {
                        frmMemberUpdate.Dispose();
                    }
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.Abort)
                {
                    if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
                    {
                        string mesg = "请先获得授权后再操作！";

                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frmConfirm = new Components.PosTrade.View.FrmConfirmDialog();
                        frmConfirm.SetInit(mesg, false);
                        frmConfirm.ShowDialog();
                        return;
                    }
                    else
                    {
                        string code = "";
                        // A card number is asked for only when txtCode is empty. When txtCode
                        // holds text, code stays "" and FrmMemberCreate gets an empty string; a
                        // cancelled card dialog passes null.
                        if (string.IsNullOrEmpty(cardCode.txtCode.Text))
                        {
                            CardNoPutIn cardput = new CardNoPutIn();
                            DialogResult dr = cardput.ShowDialog();
                            if (dr == System.Windows.Forms.DialogResult.OK)
                            {
                                code = cardput.Tag.ToString();
                            }
                            else
                            {
                                code = null;
                            }

                        }
                        belbebex.wpos.App.POS.PosMember.FrmMemberCreate frmMemberCreate = new FrmMemberCreate();
                        frmMemberCreate.SetInit(code);
                        DialogResult dialog = frmMemberCreate.ShowDialog();
                        //插入会员
                        if (dialog == DialogResult.OK)
                        {
                            PosMemberUtil pubUtil1 = frmMemberCreate.Tag as PosMemberUtil;
                            if (pubUtil1 != null)
                            {
                                // _tradeProdBc is created in SetInit. If SetInit has not run, this
                                // call throws and the catch logs the error.
                                _tradeProdBc.InsertMember(pubUtil1.posMember);
                            }
                            belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("当前会员新增成功");
                        }
                        else
                        {
                            belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("当前会员未成功新增或取消新增会员");
                        }
                    }
                }
                if (cardCode != null) cardCode.Dispose();
                #endregion
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【新增会员】按钮发生异常", ex);
            }
        }

        /// <summary>
        /// 刷新桌台面板
        /// </summary>
        public void RefreshTable()
        {
            // Public redraw with the same steps as after a table dialog: the area strip goes back
            // to page one, all tables are listed, the counts are refreshed, and a full garbage
            // collection is forced.
            InitArea();
            InitDateBody();
            InitBottom();
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Looks up mytableid in _posTables, which is the list currently shown and may be filtered.
        /// It opens TableDetail non-modally for that table, runs excutePreprint with posSaleCode,
        /// disposes the form straight after and then redraws like RefreshTable. A table outside the
        /// current filter is not found, so TableDetail gets a null PosTable.
        /// </summary>
        public void executePreprint(int mytableid, String posSaleOrderid, string posSaleCode)
        {

            //找到点击的桌台
            PosTableControl table = _posTables.Find(u => u.Id.Equals(mytableid));
            TableDetail tableDetail = new TableDetail();
            tableDetail.PosTable = table;
            tableDetail.SetInit();
            tableDetail.Show();

            tableDetail.excutePreprint(posSaleCode);
            if (tableDetail != null) tableDetail.Dispose();

            InitArea();
            InitDateBody();
            InitBottom();
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Opens IniDiancaiForm modally with a download address built from a fixed prefix plus the
        /// server IP in CurrReadAllOpt.clientls. The designer creates iniDiancai hidden, so this
        /// handler runs only once the button is made visible.
        /// </summary>
        private void iniDiancaiClick(object sender, EventArgs e)
        {
            string url = "http://www.host.example/download?ip=";
            url += CurrUserLogin.CurrReadAllOpt.clientls.ServerIP;
            IniDiancaiForm form1 = new IniDiancaiForm(url);
            form1.ShowDialog();
        }
    }
}
