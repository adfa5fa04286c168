/*
 * Shows one of several report screens in a single full-screen grid, with the screen picked by the
 * string in Tag. SetInit sizes the form and sets today's range in _startTime and _endTime. It then
 * wires the buttons, relabels and resizes the sixteen grid columns for the chosen screen, and
 * calls ShowResult for the first load. After that, the date buttons and the search buttons reload
 * the grid through ShowResult or getInfoToShow, each of which clears the grid and refills it from
 * PosReportBC or from PosApi. The click handlers read values back from the current row by cell
 * index, so the order in which rows are added must match the column order in InitializeComponent.
 * On the chuzhi screen, BtnCorrect_Click reverses a top-up through reUpload, using the
 * per-store-code flags that getInfoToShow keeps in chongzhengdic.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosMember;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.PosPrintUtil;
using Newtonsoft.Json.Linq;
using System.Linq;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosReport.ReportModel;

using Newtonsoft.Json.Linq;
namespace belbebex.wpos.App.POS.PosReport
{
    /// <summary>
    /// One form serves every report screen. Tag picks the screen, and the same sixteen grid columns
    /// are relabelled, resized or hidden for each report.
    /// </summary>
    public class FrmReportData : Form
    {
        /// <summary>
        /// Created in SetInit, not in the constructor, so ShowResult, Print and GetCurrentPrintType
        /// all need SetInit to have run first.
        /// </summary>
        private PosReportBC _posReportBc;
        /// <summary>
        /// Start of the range every query uses. SetInit sets it to today at 00:00:00, and
        /// TimePickClick can change it.
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// End of the range, today at 23:59:59 by default. TimePickClick never leaves it earlier
        /// than _startTime.
        /// </summary>
        private DateTime _endTime;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Top bar holding the title, the cashier name and the return button.
        /// </summary>
        private PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        /// <summary>
        /// Date bar holding the start and end buttons, print, reprint and correct, and the search
        /// controls. SetInit shows or hides these per screen.
        /// </summary>
        private TopDateTimeView topDateTimeView1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        /// <summary>
        /// The one grid that every screen shares. Its sixteen columns are added in a fixed order in
        /// InitializeComponent.
        /// </summary>
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGrid1;
        /// <summary>
        /// Columns 0 to 8 get their header text and width in SetInit, and that header text, not the
        /// field name, tells what a column holds on a given screen.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnNumber;
        private DataGridViewTextBoxColumn ColumnBar;
        private DataGridViewTextBoxColumn ColumnGoodsCat;
        private DataGridViewTextBoxColumn ColumnGoodsName;
        private DataGridViewTextBoxColumn ColumnGoodsPrice;
        private DataGridViewTextBoxColumn ColumnJiaHou;
        private DataGridViewTextBoxColumn ColumnAmount;
        private DataGridViewTextBoxColumn ColumnDiscount;
        private DataGridViewTextBoxColumn ColumnTotal;
        /// <summary>
        /// Columns 9 to 15 carry values that the click handlers read back, such as localid on the
        /// cashier shift screen and the reversal data on the chuzhi screen.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnVipId;
        private DataGridViewTextBoxColumn ColumnStoreId;
        private DataGridViewTextBoxColumn ColumnPayType;
        private DataGridViewTextBoxColumn ColumnVipStore;
        private DataGridViewTextBoxColumn ColumnPayAmount;
        private DataGridViewTextBoxColumn ColumnGiftAmount;
        private DataGridViewTextBoxColumn ColumnPaymentId;
        /// <summary>
        /// Search terms entered on the chuzhi screen, newest last.
        /// </summary>
        private List<string> list = new List<string>();
        /// <summary>
        /// Used by reUpload to write the local trade record after the server accepts a reversal.
        /// </summary>
        PosMemberBC _posMemberBc = new PosMemberBC();
        /// <summary>
        /// Store code to the reversal flag reported by the server.
        /// </summary>
        Dictionary<string, bool> chongzhengdic = new Dictionary<string, bool>();

        /// <summary>
        /// When non-empty, the chuzhi screen shows only this member's records.
        /// </summary>
        string vipId = "";
        /// <summary>
        /// Set by reUpload when the server accepts the reversal.
        /// </summary>
        private bool _correctDone;
        /// <summary>
        /// Only builds the controls. SetInit must follow before the form shows any data.
        /// </summary>
        public FrmReportData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tag must be set before this is called, because it picks the layout, the buttons and the
        /// query. Each call subscribes the button handlers again, so a second call makes every
        /// click run twice. vipid only matters on the chuzhi screen.
        /// </summary>
        public void SetInit(string vipid="")
        {
            
            // Hidden on every screen here; only the chuzhi branch below shows it again.
            topDateTimeView1.btnCorrect.Visible = false;
            // The numbered debug lines here and in ShowResult log the clock time around the layout
            // and the first changxiao query.
            WXLog.Debug("畅销卡顿1：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Rectangle sr = new Rectangle();
            // Sizes the form to the screen that contains it.
            sr = Screen.GetBounds(this);
            var width = sr.Width;
            var height = sr.Height;
            Width = width;
            Height = height;
            // A new business object on each call, shared by every query and print method in the
            // form.
            this._posReportBc = new PosReportBC();
            // The return button gets images for its normal, up and down states. Its click only
            // closes the form.
            this.posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            this.posTopView1.btnReturn.Click += new EventHandler(ReturnClick);
            // Print runs the best-seller query for the current range whatever screen is open. Only
            // the changxiao branch sets this button visible here.
            this.topDateTimeView1.btnPrint.Click += new EventHandler(Print);
            // If a conversion fails, the field keeps its previous value and only a debug line is
            // written. On a first call that value is the default DateTime.
            try
            {
                // The default range is today, from 00:00:00 to 23:59:59.
                _startTime =
                Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            }
            catch (Exception)
            {
                WXLog.Debug("_startTime=" + CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            }
            try
            {
                _endTime =
                    Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            }
            catch (Exception)
            {
                WXLog.Debug("_endTime=" + CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            }
            // Each button shows only the date, while its Tag keeps the full bound with time, which
            // TimePickClick hands to the picker as PickTime.
            this.topDateTimeView1.starttime.Text =
           CurrentDateTime.Now.ToString("yyyy-MM-dd");
            this.topDateTimeView1.starttime.Tag =
                CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            // Both date buttons share TimePickClick, which tells them apart by control Name.
            this.topDateTimeView1.starttime.Click += new EventHandler(TimePickClick);
            this.topDateTimeView1.endtime.Text =
                CurrentDateTime.Now.ToString("yyyy-MM-dd");
            this.topDateTimeView1.endtime.Tag =
                CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            this.topDateTimeView1.endtime.Click +=
                new EventHandler(TimePickClick);
            // RePrint acts only on the ribanci and cashier shift screens. Every other named screen
            // below hides this button.
            this.topDateTimeView1.btnRePrint.Click +=
               new EventHandler(RePrint);

            // The logged-in cashier's name is shown in the top bar on every screen.
            this.posTopView1.labname.Text = CurrUserLogin.CurrentUserRight.CashierName;
            //变更模块查询
            //畅销产品排行
            if ("changxiao".Equals(this.Tag as string))
            {
                // Widths below are fractions of metroGrid1.Width as it stands when SetInit runs,
                // so they follow the size set on the form above.
                this.topDateTimeView1.btnPrint.Visible = true;
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = "畅销商品排行";

                this.ColumnNumber.HeaderText = " 排名";
                // With a grid width of 1020, rank gets 1020/15=68 and each of the next seven
                // columns gets 1020*2/17=120.
                this.ColumnNumber.Width = this.metroGrid1.Width / 15;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 商品编号";
                this.ColumnBar.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsCat.HeaderText = " 商品分类";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 17;

                this.ColumnGoodsName.HeaderText = " 商品名";
                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 17;

                this.ColumnGoodsPrice.HeaderText = " 商品售价";
                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnGoodsPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Bussiness "5" changes only this header text; widths and alignment stay the same.
                if (CurrUserLogin.Bussiness == "5")
                {
                    this.ColumnJiaHou.HeaderText = " 加价";
                }
                else
                {
                    this.ColumnJiaHou.HeaderText = " 口味加价";
                }
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnJiaHou.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnAmount.HeaderText = " 销量";
                this.ColumnAmount.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnDiscount.HeaderText = " 优惠额";
                this.ColumnDiscount.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnDiscount.Visible = true;
                this.ColumnTotal.HeaderText = " 实收额";
                // The total column takes what is left. At width 1020, 1020*13/15=884, plus 60 is
                // 944, which leaves 76.
                this.ColumnTotal.Width = this.metroGrid1.Width - (this.metroGrid1.Width * 13 / 15+60);
                this.ColumnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnTotal.Visible = true;
            }
            //日班次查询
            else if ("ribanci".Equals(this.Tag as string))
            {
                // Only four columns stay visible, each a quarter of the width, so at width 1000
                // each is 250. RePrint reads cells 0 to 3 of these rows.
                this.posTopView1.toptitle.Text = "日班次汇总";
                this.ColumnNumber.HeaderText = " 日期";
                this.ColumnNumber.Width = this.metroGrid1.Width / 4;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 开始时间";
                this.ColumnBar.Width = this.metroGrid1.Width / 4;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsCat.HeaderText = " 结束时间";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width / 4;

                this.ColumnGoodsName.HeaderText = " 备用金";
                this.ColumnGoodsName.Width = this.metroGrid1.Width / 4;

                // Columns 4 to 8 are hidden and shrunk to their minimum width, leaving the four
                // quarter columns to fill the grid.
                this.ColumnGoodsPrice.Visible = false;
                this.ColumnJiaHou.Visible = false;
                this.ColumnAmount.Visible = false;
                this.ColumnDiscount.Visible = false;
                this.ColumnTotal.Visible = false;
                this.ColumnGoodsPrice.Width = this.ColumnGoodsPrice.MinimumWidth;
                this.ColumnJiaHou.Width = this.ColumnJiaHou.MinimumWidth;
                this.ColumnAmount.Width = this.ColumnAmount.MinimumWidth;
                this.ColumnDiscount.Width = this.ColumnDiscount.MinimumWidth;
                this.ColumnTotal.Width = this.ColumnTotal.MinimumWidth;
            }
            //退菜查询
            else if ("tuicai".Equals(this.Tag as string))
            {
                // Column 1 keeps its header but is hidden at minimum width. ShowResult still puts
                // the goods id there.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = "退货统计";
                this.ColumnNumber.HeaderText = " 序号";
                this.ColumnNumber.Width = this.metroGrid1.Width / 13;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 商品Id";
                this.ColumnBar.Width = this.ColumnBar.MinimumWidth;
                this.ColumnBar.Visible = false;

                // Bussiness "1" picks the header texts for goods name, time and reason on this
                // screen.
                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnGoodsCat.HeaderText = " 商品名";
                }
                else
                {
                    this.ColumnGoodsCat.HeaderText = " 商品";
                }

                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 13;
                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnGoodsName.HeaderText = " 商品分类";
                }
                else
                {
                    this.ColumnGoodsName.HeaderText = " 商品分类";
                }

                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 13;

                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnGoodsPrice.HeaderText = " 退菜时间";
                }
                else
                {
                    this.ColumnGoodsPrice.HeaderText = " 退货时间";
                }


                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 3 / 13;
                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnJiaHou.HeaderText = " 退菜原因";
                }
                else
                {
                    this.ColumnJiaHou.HeaderText = " 退货原因";
                }
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 3 / 13;
                this.ColumnAmount.HeaderText = " 操作员";
                // The operator column takes what is left after 11/13 of the width and 10 pixels
                // more. At width 1300, 1300-(1100+10)=190.
                this.ColumnAmount.Width = this.metroGrid1.Width - (this.metroGrid1.Width * 11 / 13 + 10);

            }
            //赠送统计
            else if ("zengsong".Equals(this.Tag as string))
            {
                // Laid out like tuicai: sequence number, hidden id, name and category at 2/13
                // each, time and reason at 3/13 each, and the operator last.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = "赠送统计";
                this.ColumnNumber.HeaderText = " 序号";
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnNumber.Width = this.metroGrid1.Width / 13;
                this.ColumnBar.HeaderText = " 商品Id";
                this.ColumnBar.Width = this.ColumnBar.MinimumWidth;
                this.ColumnBar.Visible = false;

                this.ColumnGoodsCat.HeaderText = " 商品名";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 13;

                this.ColumnGoodsName.HeaderText = " 商品分类";
                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 13;
                // Bussiness "1" selects the time and reason headers; the widths that follow do not
                // depend on it.
                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnGoodsPrice.HeaderText = " 赠菜时间";
                    this.ColumnJiaHou.HeaderText = " 赠菜原因";
                }
                else
                {
                    this.ColumnGoodsPrice.HeaderText = " 赠送时间";
                    this.ColumnJiaHou.HeaderText = " 赠送原因";
                }
                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 3 / 13;
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 3 / 13;
                this.ColumnAmount.HeaderText = " 操作员";
                this.ColumnAmount.Width = this.metroGrid1.Width - (this.metroGrid1.Width * 11 / 13 + 10);
            }
            //支付方式统计查询 
            else if ("zhifu".Equals(this.Tag as string))
            {
                // Three columns are shown: number, method and amount. Sorting is turned off on
                // them, so the rows keep the order in which ShowResult adds them, and the last row
                // stays the one it greys.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = " 支付方式统计";
                this.ColumnNumber.HeaderText = " 序号";
                this.ColumnNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnNumber.Width = this.metroGrid1.Width / 3;

                this.ColumnBar.HeaderText = " 支付方式";
                this.ColumnBar.Width = this.metroGrid1.Width / 3;
                this.ColumnBar.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.ColumnGoodsCat.HeaderText = " 金额";
                this.ColumnGoodsCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The amount column takes the rest less 25. At width 900 the first two get 300
                // each, and this one 900-(600+25)=275.
                this.ColumnGoodsCat.Width = this.metroGrid1.Width -
                                            (this.metroGrid1.Width * 2 / 3 + 25);
                this.ColumnGoodsCat.SortMode = DataGridViewColumnSortMode.NotSortable;
                // The remaining columns get headers but are hidden at minimum width. ShowResult
                // fills cells 3 to 6 with zeros on this screen.
                this.ColumnGoodsName.HeaderText = "商品名";
                this.ColumnGoodsName.Width = this.ColumnGoodsName.MinimumWidth;
                this.ColumnGoodsName.Visible = false;
                if (CurrUserLogin.Bussiness == "1")
                {
                    this.ColumnGoodsPrice.HeaderText = "赠菜时间";
                    this.ColumnJiaHou.HeaderText = "赠菜原因";
                }
                else
                {
                    this.ColumnGoodsPrice.HeaderText = "赠送时间";
                    this.ColumnJiaHou.HeaderText = "赠送原因";
                }
                this.ColumnGoodsPrice.Width = this.ColumnGoodsPrice.MinimumWidth;
                this.ColumnJiaHou.Width = this.ColumnJiaHou.MinimumWidth;
                this.ColumnGoodsPrice.Visible = false;
                this.ColumnJiaHou.Visible = false;
                this.ColumnAmount.HeaderText = "操作员";
                this.ColumnAmount.Width = this.ColumnAmount.MinimumWidth;
                this.ColumnAmount.Visible = false;
            }
            //销售报表
            else if ("销售报表".Equals(this.Tag as string))
            {
                // Eight columns are sized: number at 1/15 less 5, and the next seven at 2/15 each.
                // At width 1500 that is 95, then 200 each, matching the eight values ShowResult
                // adds per row.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = "单品销售报表";
                this.ColumnNumber.HeaderText = " 序号";
                this.ColumnNumber.Width = this.metroGrid1.Width / 15 - 5;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 商品条码";
                this.ColumnBar.Width = this.metroGrid1.Width * 2 / 15;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsCat.HeaderText = " 商品名称";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 15;

                this.ColumnGoodsName.HeaderText = " 销售数量";
                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 15;

                this.ColumnGoodsPrice.HeaderText = " 销售金额";
                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 2 / 15;
                this.ColumnGoodsPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnJiaHou.HeaderText = " 退货金额";
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 2 / 15;
                this.ColumnJiaHou.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnAmount.HeaderText = " 优惠金额";
                this.ColumnAmount.Width = this.metroGrid1.Width * 2 / 15;
                this.ColumnAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnDiscount.HeaderText = " 实收金额";
                this.ColumnDiscount.Width = this.metroGrid1.Width * 2 / 15;
                this.ColumnDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnDiscount.Visible = true;
            }
            //收款员报表
            else if ("收款员报表".Equals(this.Tag as string))
            {

                // Six columns are sized for the six values of each cashier row. At width 1100 the
                // code column gets 95 and the others 200. Columns 6 and 7 get headers but stay
                // hidden at minimum width.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.posTopView1.toptitle.Text = "收款员报表";
                this.ColumnNumber.HeaderText = " 工号";
                this.ColumnNumber.Width = this.metroGrid1.Width / 11 - 5;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 姓名";
                this.ColumnBar.Width = this.metroGrid1.Width * 2 / 11;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsCat.HeaderText = " 销售金额";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 11;
                this.ColumnGoodsCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsName.HeaderText = " 退货金额";
                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 11;
                this.ColumnGoodsName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsPrice.HeaderText = " 优惠金额";
                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 2 / 11;
                this.ColumnGoodsPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnJiaHou.HeaderText = " 实收金额";
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 2 / 11;
                this.ColumnJiaHou.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnAmount.HeaderText = " 优惠金额";
                this.ColumnAmount.Width = this.ColumnAmount.MinimumWidth;
                this.ColumnAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnAmount.Visible = false;

                this.ColumnDiscount.HeaderText = " 实收金额";
                this.ColumnDiscount.Width = this.ColumnDiscount.MinimumWidth;
                this.ColumnDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnDiscount.Visible = false;

            }
            //收银员班次统计
            else if ("收银员班次统计".Equals(this.Tag as string))
            {
                // The only screen that shows the reprint button and the cashier search panel; it
                // also hides the total label, though ShowResult still sets its text.
                this.topDateTimeView1.btnRePrint.Visible = true;
                this.topDateTimeView1.metroPnlSearch.Visible = true;
                this.topDateTimeView1.labtotal.Visible = false;
                // On the cashier screen, the search box filters shifts by employee code or name.
                this.topDateTimeView1.metroBtnSearch.Click += new EventHandler(BtnSearchCashierClick);
                this.posTopView1.toptitle.Text = "收银员班次统计";
                this.ColumnNumber.HeaderText = " 上班时间";
                // At width 900, 900/9=100, so the two time columns get 185, the code column 42,
                // the cash, WeChat and Alipay columns 86, and the last three 79.
                this.ColumnNumber.Width = this.metroGrid1.Width / 9 +85;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 下班时间";
                this.ColumnBar.Width = this.metroGrid1.Width / 9  +85;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsCat.HeaderText = " 工号";
                this.ColumnGoodsCat.Width = metroGrid1.Width / 9 - 58;
                this.ColumnGoodsCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsName.HeaderText = " 现金";
                this.ColumnGoodsName.Width = metroGrid1.Width / 9 -14;
                this.ColumnGoodsName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnGoodsPrice.HeaderText = " 微信";
                this.ColumnGoodsPrice.Width = metroGrid1.Width / 9  - 14;
                this.ColumnGoodsPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnJiaHou.HeaderText = " 支付宝";
                this.ColumnJiaHou.Width = metroGrid1.Width / 9 - 14;
                this.ColumnJiaHou.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.ColumnAmount.HeaderText = " 会员钱包";
                this.ColumnAmount.Width = this.metroGrid1.Width / 9 - 21;
                this.ColumnAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnAmount.Visible = true;

                this.ColumnDiscount.HeaderText = " 代金劵";
                this.ColumnDiscount.Width = this.metroGrid1.Width  / 9 - 21;
                this.ColumnDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnDiscount.Visible = true;
                this.ColumnTotal.HeaderText = " 劵类长款";
                this.ColumnTotal.Width = this.metroGrid1.Width / 9 - 21;
                this.ColumnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.ColumnTotal.Visible = true;

            }
            //会员储值统计
            else if ("chuzhi".Equals(this.Tag as string))
            {
                // The only screen that shows the correct button. It also shows the number box and
                // wires both search and correct.
                topDateTimeView1.btnCorrect.Visible = true;

                this.topDateTimeView1.btnRePrint.Visible = false;
                this.topDateTimeView1.txtnum.Visible = true;
                this.topDateTimeView1.btnSearch.Visible = true;
                topDateTimeView1.btnSearch.Click += new EventHandler(BtnSearch_Click);
                topDateTimeView1.btnCorrect.Click += new EventHandler(BtnCorrect_Click);

                this.posTopView1.toptitle.Text = "会员储值统计";
                // Nine columns are shown: eight at 2/17 each and the last taking the rest. At
                // width 1700 that is 200 each and 100 for the last.
                this.ColumnNumber.HeaderText = " 单号";
                this.ColumnNumber.Width = this.metroGrid1.Width * 2 / 17 ;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 会员编码";
                this.ColumnBar.Width = this.metroGrid1.Width * 2 / 17  ;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsCat.HeaderText = " 会员姓名";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnGoodsCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsName.HeaderText = " 手机号";
                this.ColumnGoodsName.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnGoodsName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsPrice.HeaderText = " 卡号";
                this.ColumnGoodsPrice.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnGoodsPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnJiaHou.HeaderText = " 业务类型";
                this.ColumnJiaHou.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnJiaHou.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnAmount.HeaderText = " 发生金额";
                this.ColumnAmount.Width = this.metroGrid1.Width * 2 / 17 ;
                this.ColumnAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnDiscount.HeaderText = " 操作时间";
                this.ColumnDiscount.Width = this.metroGrid1.Width * 2 / 17;
                this.ColumnDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnDiscount.Visible = true;
                this.ColumnTotal.Visible = true;
                this.ColumnTotal.HeaderText = " 操作人";
                this.ColumnTotal.Width = this.metroGrid1.Width - this.metroGrid1.Width * 16 / 17;
                this.ColumnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Stored before any query, because getInfoToShow reads the member id from this
                // field, not from a parameter.
                this.vipId = vipid;
                if (!string.IsNullOrEmpty(vipId))
                {
                    metroGrid1.Rows.Clear();
                    metroGrid1.DataSource = null;
                    // With a member given, the grid is loaded here, and the ShowResult call at the
                    // end of SetInit loads it a second time.
                    getInfoToShow(_startTime.ToString(), _endTime.ToString());

                }
            }

            //会员卡注销
            else if ("zhuxiao".Equals(this.Tag as string))
            {
                // The number box and search button narrow the cancellations. The search handler
                // reruns ShowResult, which reads the box itself.
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.topDateTimeView1.btnRePrint.Visible = false;
                this.topDateTimeView1.txtnum.Visible = true;
                this.topDateTimeView1.btnSearch.Visible = true;
                topDateTimeView1.btnSearch.Click += new EventHandler(metroBtnSearchLogoutInfo_Click);
                this.posTopView1.toptitle.Text = "会员卡注销记录";
                this.ColumnNumber.HeaderText = " 会员卡号";
                // At width 1300 the three visible columns get 1300*5/13-5=495, 400 and 400.
                this.ColumnNumber.Width = this.metroGrid1.Width * 5 / 13 - 5;
                this.ColumnNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.ColumnBar.HeaderText = " 操作时间";
                this.ColumnBar.Width = this.metroGrid1.Width * 4 / 13;
                this.ColumnBar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsCat.HeaderText = " 操作人";
                this.ColumnGoodsCat.Width = this.metroGrid1.Width * 4 / 13;
                this.ColumnGoodsCat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.ColumnGoodsName.Visible = false;
                this.ColumnGoodsPrice.Visible = false;
                this.ColumnJiaHou.Visible = false;
                this.ColumnAmount.Visible = false;
                this.ColumnTotal.Visible = false;
            }
            WXLog.Debug("畅销卡顿2：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The first load always uses today's range with no search text.
            ShowResult(this.Tag as string, _startTime, _endTime, null);
            WXLog.Debug("畅销卡顿6：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }


        //变更打印
        private void RePrint(object sender, EventArgs eventArgs)
        {
            PosPrintController printCommon = new PosPrintController();
            //收银员班次统计
            if ("收银员班次统计".Equals(this.Tag as string))
            {
                // Shown when the selected shift has no stored transferprint text.
                var noDataMsg = "当前交班报表无数据或未查询到打印记录";
                //交接班打印
                PosCashierWork cashierWork = GetCurrentPrintType();
               
                // GetCurrentPrintType queries the shifts again with the range the grid was filled
                // with.
                var cashierWorkName = cashierWork != null ? _posReportBc.GetCashierName(cashierWork.empcode) : null;
                // cashierWork is null when no row is current, when cell 9 is empty, or when no
                // shift in the current range has that localid.
                if (cashierWork !=null)
                {
                    //交班信息获取
                    if (cashierWork.posList != null) {  PosApi.JsonToObject<List<PosPrintPayment>>(cashierWork.posList); }
                    //转账信息
                    if (cashierWork.tePrintRecords != null) { PosApi.JsonToObject<List<TransferPaymentPrintRecord>>(cashierWork.tePrintRecords); }
                    // Only a shift with stored transferprint text can be reprinted. Otherwise the
                    // no-data message is shown.
                    if (cashierWork.transferprint != null && cashierWork.transferprint != "")
                    {
                        // The stored transferprint text is printed first. Then the reconciliation
                        // detail is printed for the shift's login to logout time, under the
                        // cashier name looked up from empcode.
                        printCommon.ReTransferPrint(cashierWork.transferprint);
                        printCommon.JiaoBanDuiZhangMingXi(cashierWork.loginat.ToString(),cashierWork.logoutat.ToString(), cashierWorkName);
                    }
                    else
                    {
                        var fcd2 = new FrmConfirmDialog();
                        fcd2.SetInit(noDataMsg, false);
                        fcd2.ShowDialog();                     
                    }
                }
                else
                {
                    // Covers every case where GetCurrentPrintType returned null, not only a
                    // missing selection.
                    var noSelectionMsg = "您当前未选中记录";
                    var fcd = new FrmConfirmDialog();
                    fcd.SetInit(noSelectionMsg, false);
                    fcd.ShowDialog();
                }
            }
            else if ("ribanci".Equals(this.Tag as string) && metroGrid1.CurrentRow != null)
            {
                // The flag is raised only around this print and cleared after TransferPrint
                // returns.
                CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban = true;
                // Cells follow the ribanci rows: 0 date, 1 start time, 2 end time, 3 reserve
                // amount.
                var shiftDate = metroGrid1.CurrentRow.Cells[0].Value.ToString();
                var startTime = metroGrid1.CurrentRow.Cells[1].Value.ToString();
                var reserveAmount = metroGrid1.CurrentRow.Cells[3].Value.ToString();
                // "---" in the end time marks an open shift, which is printed up to the current
                // minute. Appending ":59" takes in the whole last minute, so "18:30" becomes
                // "18:30:59".
                var endTime = metroGrid1.CurrentRow.Cells[2].Value.ToString() != "---" ? metroGrid1.CurrentRow.Cells[2].Value.ToString() + ":59" : DateTime.Now.ToString("HH:mm") + ":59";

                var startDate = Convert.ToDateTime(shiftDate + " " + startTime);

                var endDate = Convert.ToDateTime(shiftDate + " " + endTime);

                List<TransferPaymentPrintRecord> tpPrintRecords = new List<TransferPaymentPrintRecord>();
                // TransferPrint gets mode 2, the payment totals that calculate builds for the
                // shift's date and times, an empty transfer list, the same times again as text,
                // and the reserve amount from cell 3.
                printCommon.TransferPrint(2, calculate(shiftDate + " " + startTime, shiftDate + " " + endTime),
            tpPrintRecords, null, null, shiftDate + " " + startTime, shiftDate + " " + endTime, reserveAmount, "");

                CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban = false;

            }


        }

        /// <summary>
        /// 计算
        /// </summary>
        public List<PosPrintPayment> calculate(string sartdate, string enddate)
        {
            // Stays empty when the range has no payments, because the entries are built only when
            // paymentlist has any.
            List<PosPrintPayment> returnlist = new List<PosPrintPayment>();

            // The two strings are passed to PosSalePayments as they are, so their format is
            // whatever the caller built.
            var posCommon = new MainChooseBC();
            var paymentlist = posCommon.PosSalePayments(sartdate, enddate);
            // Distinct relies on the anonymous type's value equality, giving one entry per id,
            // code and name combination.
            var paymentsetlist = paymentlist.Select(aa => new
            {
                pospaymentid = aa.pospaymentid,
                paymentcode = aa.paymentcode,
                pospaymentname = aa.pospaymentname
            }).ToList().Distinct();
            if (paymentsetlist.Any())
            {
                foreach (var pc in paymentsetlist)
                {
                    // Payments with code "0" get no entry of their own; their amounts are added
                    // into the cash entry below.
                    if (!pc.paymentcode.Equals("0"))
                    {
                        // Cash counts every CSH payment and adds the code "0" amounts to its
                        // total, while Count does not include the code "0" rows. With CSH payments
                        // of 50 and 30 and one code "0" payment of 20, the entry gets Count 2 and
                        // Denomination 100.
                        if (pc.paymentcode.Equals("CSH"))
                        {
                            var csh = new PosPrintPayment
                            {
                                Id = pc.pospaymentid,
                                Paymentname = pc.pospaymentname,
                                Count = paymentlist.FindAll(p => p.paymentcode == pc.paymentcode).Count,
                                Denomination =paymentlist.FindAll(p => p.paymentcode == pc.paymentcode).Sum(p => p.amount)
                                + paymentlist.FindAll(p => p.paymentcode =="0" ).Sum(p => p.amount)
                            };
                            // In every entry built here, Value is set equal to Denomination.
                            csh.Value = csh.Denomination; returnlist.Add(csh);
                        }
                        else
                        {
                            // Other methods leave out their isbalance payments, which go into the
                            // combined entry below. With WX payments of 10, 5 and an isbalance 2,
                            // the entry gets Count 2 and Denomination 15.
                            var other = new PosPrintPayment
                            {
                                Id = pc.pospaymentid,
                                Paymentname = pc.pospaymentname,
                                Count = paymentlist.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Count,
                                Denomination = paymentlist.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount)
                            };
                            other.Value = other.Denomination;
                            returnlist.Add(other);
                        }
                    }
                }
                // isbalance payments of every method are totalled into one entry with Id -1. That
                // entry is added only when the sum is not zero.
                var balanceTotal = paymentlist.FindAll(p => Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                if (balanceTotal != 0)
                {
                    var gap = new PosPrintPayment
                    {
                        Id = -1,
                        Paymentname = "长款",
                        Count = paymentlist.FindAll(p => Convert.ToBoolean(p.isbalance)).Count,
                        Denomination = balanceTotal
                    };
                    gap.Value = balanceTotal; returnlist.Add(gap);
                }
            }
            return returnlist;
        }

        /// <summary>
        /// 获取当前需要补打交接班记录
        /// </summary>
        /// <returns></returns>
        public PosCashierWork GetCurrentPrintType()
        {
            // Stays null when no row is current.
            PosCashierWork result = null;
            //班次
            if (metroGrid1.CurrentRow != null)
            {
                try
                {
                    // Cell 9 holds localid, the last value added for each shift row in ShowResult.
                    // A null cell throws, and the caller then reports that nothing is selected.
                    var sn = metroGrid1.CurrentRow.Cells[9].Value.ToString();
                    // The shifts are queried again for _startTime and _endTime, and the result is
                    // the first one whose localid equals the cell text.
                    result =
                      _posReportBc.GetCashierWorkByTime(_startTime, _endTime).FirstOrDefault(p => (p.localid == sn));
                }
                catch (Exception)
                {
                    // Any failure in reading the cell or running the query yields null, the same
                    // result as no selection.
                    return null;
                }

            }
            return result;
        }

        /// <summary>
        /// 冲正按钮
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            // Filled only when a payment branch below matches, then passed to reUpload for the
            // receipt and the local trade record.
            VipTradeHistory mVipTradeHistory = new VipTradeHistory();
            // Cell indexes follow the value order in getInfoToShow: 0 store code, 1 member code, 2
            // name, 3 phone, 4 card, 5 type label, 6 paid plus gift, 7 created at, 8 created by, 9
            // vipId, 10 record id, 11 payType, 12 balance, 13 paid, 14 gift, 15 payment id.
            if (metroGrid1.CurrentRow == null) return;
            // Only rows whose type label in cell 5 is the top-up label can be reversed.
            // Consumption rows and rows with another label get the not-allowed message below.
            var dose = metroGrid1.CurrentRow.Cells[5].Value.ToString();
            if (dose.Equals("储值"))
            {
                // Read before the confirm dialog, but parsed only after the cashier confirms.
                var nowTime = metroGrid1.CurrentRow.Cells[7].Value.ToString();
                try
                {
                    var msg = "您确定要冲正吗?";
                    var fcd = new FrmConfirmDialog();
                    fcd.SetInit(msg, "提示", "确定", "取消");
                    var result = fcd.ShowDialog();
                    // The age is checked only after OK. The two hours run from the record's
                    // createAt to the local clock, so a top-up created at 10:00 is refused on a
                    // click at 12:01.
                    if (result != DialogResult.OK) return;
                    //判断储值是否超过两个小时
                    if (Convert.ToDateTime(nowTime).AddHours(2).CompareTo(DateTime.Now) < 0)
                    {
                        var msg1 = "储值已超过2个小时，请登录云平台后台冲正";
                        var fcd1 = new FrmConfirmDialog();
                        fcd1.SetInit(msg1, false);
                        fcd1.ShowDialog();
                        return;
                    }
                    var sn = metroGrid1.CurrentRow.Cells[0].Value.ToString();
                    // rawSn keeps the raw store code, which is the dictionary key; sn loses its "CZ"
                    // prefix below.
                    var rawSn = sn;
                    // chongzhengdic holds the server's correctFlag per store code and is filled by
                    // getInfoToShow only on the chuzhi screen. The indexer throws for a code that
                    // is not in it, and the outer catch then ends the click with an error message.
                    if (chongzhengdic[rawSn])
                    {
                        var msg1 = "该储值记录已冲正，请选择其它冲正记录";
                        var fcd1 = new FrmConfirmDialog();
                        fcd1.SetInit(msg1, false);
                        fcd1.ShowDialog();
                        return;
                    }
                    //原始支付方式
                    string paymentID = metroGrid1.CurrentRow.Cells[15].Value.ToString();
                    // The payment id from cell 15 is matched, as text, against the ids in the
                    // logged-in session's payment list.
                    var payInfo= CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(v => v.id.ToString() == paymentID).FirstOrDefault();
                    var payType ="";
                    // If no payment method matches, payType stays empty, no branch below sets
                    // flag, and the failure message is shown.
                    if (payInfo!=null)
                    {
                        payType = changeType(payInfo.paymentcode);
                    }
                   
                    //储值编码
                    if (sn.Contains("CZ"))
                    {
                        // Remove(0, 2) drops the first two characters, so "CZ123" becomes "123".
                        sn = sn.Remove(0, 2);
                    }
                    // Each of the three amounts falls back to zero when its cell cannot be parsed,
                    // so an empty balance cell leads to the refusal branch below.
                    decimal balance = 0;
                    try
                    {
                        balance = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[12].Value.ToString());
                    }
                    catch
                    {
                        balance = 0;
                    }
                    decimal paidAmount = 0;
                    try
                    {
                        paidAmount = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[13].Value.ToString());
                    }
                    catch
                    {
                        paidAmount = 0;
                    }
                    decimal giftAmount = 0;
                    try
                    {
                        giftAmount = Convert.ToDecimal(metroGrid1.CurrentRow.Cells[14].Value.ToString());
                    }
                    catch
                    {
                        giftAmount = 0;
                    }
                    decimal changeamount = 0;
                    // Cell 12 is the member's balance, 13 the paid part of the top-up and 14 its
                    // gift part. With balance 150, paid 100 and gift 20, 150-20=130 covers 100, so
                    // 100 is reversed. With balance 80, the 60 left after the gift is less than
                    // 100, so the cashier is asked whether to reverse 60 instead. With balance 15,
                    // 15-20 is not above zero and the reversal is refused.
                    if (balance - giftAmount >= paidAmount)
                    {
                        changeamount = paidAmount;
                    }
                    else if (balance - giftAmount > 0)
                    {
                        var mes = "当前余额" + (balance - giftAmount).ToString("0.00") + "元，小于冲正金额" + paidAmount.ToString("0.00") + "元，是否按照当前余额冲正。";
                        var fcd1 = new FrmConfirmDialog();
                        fcd1.SetInit(mes, false);
                        var re1 = fcd1.ShowDialog();
                        if (re1 != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            changeamount = (balance - giftAmount);
                        }
                    }
                    else
                    {
                        changeamount = 0;
                        var msgOver = "当前余额为0元，不能进行冲正操作！";
                        var fcdOver = new FrmConfirmDialog();
                        fcdOver.SetInit(msgOver, false);
                        fcdOver.ShowDialog();
                        return;
                    }
                    // flag stays false when changeamount is not positive or when payType matches
                    // none of the six digits, and then the failure message is shown.
                    bool flag = false;
                    if (changeamount > 0)
                    {
                        // The gift is added back on top of the paid part, so the examples above
                        // send 120 and 80 to the service and to the log lines below.
                        changeamount = changeamount+ giftAmount;
                        if (payType.Equals("1"))
                        {
                            flag = true;
                            mVipTradeHistory.paywaycode = "CSH";
                            // The cash drawer opens before the reversal is sent to the service.
                            openbox();
                            WXLog.Info("现金冲正金额为：" + changeamount.ToString());
                        }
                        else if (payType.Equals("2"))
                        {
                            flag = true;
                            mVipTradeHistory.paywaycode = "CRD";
                            WXLog.Info("银行卡冲正金额为：" + changeamount.ToString());
                        }
                        else if (payType.Equals("3"))
                        {
                            flag = true;
                            mVipTradeHistory.paywaycode = "ZFB";

                            WXLog.Info("支付宝冲正金额为：" + changeamount.ToString());
                        }
                        else if (payType.Equals("4"))
                        {
                            mVipTradeHistory.paywaycode = "WX";
                            flag = true;

                            WXLog.Info("微信冲正金额为：" + changeamount.ToString());
                        }
                        else if (payType.Equals("5"))
                        {
                            flag = true;
                            mVipTradeHistory.paywaycode = "HZF";

                            WXLog.Info("惠支付冲正金额为：" + changeamount.ToString());
                        }
                        else if (payType.Equals("6"))
                        {
                            flag = true;
                            mVipTradeHistory.paywaycode ="其它";
                            // Only payType "6" reads payInfo here. payType is non-empty only when payInfo
                            // was found, so payInfo is not null at this point.
                            mVipTradeHistory.paywaycode = payInfo.paymentcode;

                            WXLog.Info("其他支付方式冲正金额为：" + changeamount.ToString());
                        }


                    }
                    if (flag)
                    {
                        // A fresh local id for the trade record that reUpload writes after a
                        // successful reversal.
                        mVipTradeHistory.localid = Guid.NewGuid().ToString();
                        mVipTradeHistory.vipcode = metroGrid1.CurrentRow.Cells[1].Value.ToString();
                        mVipTradeHistory.vipname = metroGrid1.CurrentRow.Cells[2].Value.ToString();
                        mVipTradeHistory.cardno = metroGrid1.CurrentRow.Cells[4].Value.ToString();
                        // payamount is the paid part without the gift. With 120 sent and a gift of
                        // 20, it is 100.
                        mVipTradeHistory.payamount = changeamount - giftAmount;
                        mVipTradeHistory.giftamount = giftAmount;
                        mVipTradeHistory.storetype = "2";

                        mVipTradeHistory.tradedate = DateTime.Now;
                        //储值是3
                        mVipTradeHistory.tradetype = 3;
                        // Cell 9 holds the server's vipId. Convert.ToInt32 throws if it is not a
                        // number, and the outer catch then shows the error message.
                        mVipTradeHistory.id = Convert.ToInt32(metroGrid1.CurrentRow.Cells[9].Value);
                        mVipTradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                        mVipTradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                        // createat keeps the original top-up time from cell 7, while tradedate and
                        // lastupdateat use the current time.
                        mVipTradeHistory.createat = Convert.ToDateTime(metroGrid1.CurrentRow.Cells[7].Value);
                        mVipTradeHistory.lastupdateat = DateTime.Now;
                        mVipTradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;

                        //网络请求
                        _correctDone = false;
                        // reUpload gets the vipId, the amount as two-decimal text, the record id
                        // from cell 10, the payment digit, the same amount as a decimal, the trade
                        // record and the member balance from cell 12.
                        reUpload(metroGrid1.CurrentRow.Cells[9].Value.ToString(), changeamount.ToString("0.00"),
                        metroGrid1.CurrentRow.Cells[10].Value.ToString(), payType, changeamount, mVipTradeHistory, balance);
                        // This is set after reUpload returns, only when it succeeded. reUpload has
                        // then already reloaded the grid and the dictionary, so this marks the row
                        // again for the rest of the session.
                        if (_correctDone)
                        {
                            chongzhengdic[rawSn] = true;
                        }
                    }
                    else
                    {
                        var mes = "当前订单冲正失败！";
                        var fcd1 = new FrmConfirmDialog();
                        fcd1.SetInit(mes, false);
                        fcd1.ShowDialog();
                    }

                }
                catch (Exception ex)
                {
                    // Any exception in the steps above ends here, including a store code missing
                    // from chongzhengdic or a failed request. The message asks the cashier to
                    // check whether money was refunded.
                    WXLog.Debug("冲正异常：" + ex.ToString());
                    var mesErr = "冲正操作出错，请核实是否已退款！";
                    var fcdErr = new FrmConfirmDialog();
                    fcdErr.SetInit(mesErr, false);
                    fcdErr.ShowDialog();
                }
            }
            else
            {
                var mes = "当前流水不能冲正！";
                var fcd1 = new FrmConfirmDialog();
                fcd1.SetInit(mes, false);
                fcd1.ShowDialog();
            }
        }

        /// <summary>
        /// Maps a payment code to the digit that BtnCorrect_Click and reUpload branch on. Any code
        /// not listed becomes "6". A null code throws.
        /// </summary>
        private string changeType(string paymentCode)
        {
            var payType = "1";
            if (paymentCode.Equals("CSH"))
            {
                payType = "1";
            }
            else if (paymentCode.Equals("CRD"))
            {
                payType = "2";
            }
            else if (paymentCode.Equals("ZFB"))
            {
                payType = "3";
            }
            else if (paymentCode.Equals("WX"))
            {
                payType = "4";
            }
            else if (paymentCode.Equals("HZF"))
            {
                payType = "5";
            }
            else
            {
                // A payment code outside the five listed lands here, and BtnCorrect_Click then
                // sends that code itself as paywaycode.
                payType = "6";
            }
            return payType;
        }

        /// <summary>
        /// 重新请求
        /// </summary>
        private void reUpload(string vipId, string currAmount, string storeHistoryId, string payType, decimal refund_fee,
            VipTradeHistory mVipTradeHistory = null, decimal pretotal = 0)
        {
            // Sends the reversal once. On success it prints, reloads and records; on failure it
            // offers to resend.
            var str = "";
            // payType 1, 2 and 6 go to correctStoreHistory, while 3, 4 and 5 go to the online-pay
            // endpoint. The digits come from changeType.
            if (payType.Equals("1") || payType.Equals("2") || payType.Equals("6"))
            {
                str = PosApi.correctStoreHistory(vipId, currAmount, storeHistoryId, payType, "");
            }
            else
            {
                str = PosApi.correctStoreHistoryOnlinePay(vipId, currAmount, storeHistoryId, payType, "");
            }
            var jsonObject = PosApi.JsonToJobject(str);
            // The response must contain isSuccess; the cast throws if it is missing or null.
            var result = (bool)jsonObject["isSuccess"];
            if (result)
            {
                // Read by BtnCorrect_Click after this call returns, to mark the row as reversed.
                _correctDone = true;
                try
                {     
                    // The receipt is built and printed on a started Task, so the success dialog
                    // below opens without waiting for the printer.
                    Action action = delegate ()
                    {
                        // The receipt shows pretotal, the balance read from the row, as the
                        // balance before, and pretotal less the gift and the paid part as what is
                        // left. Balance 150, paid 100 and gift 20 print 30 as left.
                        PosPrintController ppc = new PosPrintController();
                        // The receipt names the card number, or the member code when the record
                        // has no card.
                        var sn = string.IsNullOrEmpty(mVipTradeHistory.cardno) ? mVipTradeHistory.vipcode : mVipTradeHistory.cardno;
                        String appendStr = "(会员冲正凭据)";
                        var payString = "现金";
                        // The payment name printed is that of the session payment whose code
                        // equals paywaycode. With no match, the default label set above is kept.
                        var posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentcode == mVipTradeHistory.paywaycode).FirstOrDefault();
                        if(posPayment != null)
                        {
                            payString = posPayment.paymentname;
                        }
                        //会员储值，当前余额应该是发生交易后的余额，剩余金额=当前余额-实付金额-赠送金额，而不是发生交易前的余额payTotal-实付金额。
                        ppc.VipPrintTotalNew(sn, Convert.ToDecimal(mVipTradeHistory.payamount),
                            Convert.ToDecimal(pretotal), Convert.ToDecimal(pretotal) - Convert.ToDecimal(mVipTradeHistory.giftamount) - Convert.ToDecimal(mVipTradeHistory.payamount), payString, false, null, false, CurrentDateTime.Now.ToString("yyyy.MM.dd HH:mm"), Convert.ToDecimal(mVipTradeHistory.giftamount), appendStr, "冲正");

                    };
                    // The try only covers starting the task. An exception thrown while printing
                    // stays on the Task and is not caught here.
                    new Task(action).Start();
                }
                catch (Exception)
                {

                }

                // refund_fee includes the gift, so it is the same amount that was sent as
                // currAmount.
                var msg = "当前订单冲正成功，冲正金额为" + refund_fee.ToString("0.00") + "！";
                var fcd = new FrmConfirmDialog();
                fcd.SetInit(msg, false);
                fcd.ShowDialog();
                // The reload clears and refills chongzhengdic before the local trade record is
                // written.
                getInfoToShow(_startTime.ToString(), _endTime.ToString());
                // The local trade record is written only on success, after the dialog and the
                // reload.
                _posMemberBc.InsertVipTrade(mVipTradeHistory);
            }
            else
            {
                var msg = "";
                // For payType 3, 4 and 5 the message tells the cashier the money has already gone
                // back and only the record upload failed.
                if (payType.Equals("3") || payType.Equals("4") || payType.Equals("5"))
                {
                    msg = "当前订单钱已退回，冲正流水上传失败，是否重新上传！";
                }
                else
                {
                    msg = "冲正流水上传失败，是否重新上传！";
                }
                var fcd = new FrmConfirmDialog();
                fcd.SetInit(msg, false);
                var re = fcd.ShowDialog();
                // OK resends through a recursive call. Each failed resend opens another dialog,
                // and a later success runs the print, reload and record steps once.
                if (re == DialogResult.OK)
                {
                    // Each OK repeats the same request with the same amounts. Cancel ends without
                    // writing the local trade record.
                    reUpload(vipId, currAmount, storeHistoryId, payType, refund_fee, mVipTradeHistory, pretotal);
                    fcd.Close();
                }

            }
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void openbox()
        {
            PosPrintController ppc = new PosPrintController();
            ppc.OpenTheBox();
        }

        /// <summary>
        /// 查询储值
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // The search term is trimmed before it is compared and stored.
            var tag = topDateTimeView1.txtnum.Text.Trim();
            // Searching for the same text as the previous search does nothing, so the first search
            // always runs. list keeps every term searched.
            if ((list.Count > 0 && list[list.Count - 1].Trim() == tag))
                return;
            list.Add(tag);
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            // The term is applied on the client while the rows are added. checkVipStory never
            // receives it, and getInfoToShow reads txtnum again itself.
            getInfoToShow(_startTime.ToString(), _endTime.ToString());
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void getInfoToShow(string st, string et)
        {
            // Reloaded on every call, so flags from an earlier query do not carry over.
            chongzhengdic.Clear();
            var retString = "";
            metroGrid1.Rows.Clear();
            // With no member set, every record in the range is requested. With one set, the member
            // id and two more fixed arguments are passed.
            if (string.IsNullOrEmpty(this.vipId))
            {
                retString = PosApi.checkVipStory(st, et, "", "", "", "", "");
            }
            else
            {
                retString = PosApi.checkVipStory(st, et, this.vipId, "", "", "1", "true");

            }
            var result = PosApi.JsonToJobject(retString);
            // isSuccess is compared as upper-case text, so both a JSON true and the string "true"
            // count as success.
            if ("TRUE".Equals(result["isSuccess"].ToString().ToUpper()))
            {
                var tag = topDateTimeView1.txtnum.Text.Trim();
                var jsonMap = (JObject)result["jsonMap"];
                var rows = (JArray)jsonMap["rows"];
                if (rows.Count > 0)
                {
                    topDateTimeView1.labtotal.Text = "共有信息" + rows.Count + "条";
                    // Declared outside the loop, so a row whose storeType is neither 1 nor 3 shows
                    // the previous row's label, or an empty one on the first row.
                    var isZengSong = string.Empty;

                    for (var i = 0; i < rows.Count; i++)
                    {
                        //会员编码，手机号或者卡号
                        if (string.IsNullOrEmpty(tag) || rows[i]["vipCode"].ToString().Equals(tag) ||
                            rows[i]["phone"].ToString().Equals(tag) || rows[i]["cardCode"].ToString().Equals(tag))
                        {
                            // When the screen was opened for one member, only that member's rows
                            // are kept, in addition to the vipId passed to checkVipStory.
                            if (string.IsNullOrEmpty(vipId) || rows[i]["vipId"].ToString()==vipId)
                            {
                                if (rows[i]["storeType"].ToString() == "1")
                                {
                                    isZengSong = "储值";
                                }
                                else if (rows[i]["storeType"].ToString() == "3")
                                {
                                    isZengSong = "消费";
                                }
                                // A missing or null paymentId becomes an empty string, which
                                // matches no payment id in BtnCorrect_Click.
                                var payment = (string)rows[i]["paymentId"];
                                if (payment ==null)
                                {
                                    payment = "";
                                }
                                // An empty vipStore becomes "0" before conversion, so such a row
                                // carries a balance of 0. payAmount and giftAmount are handled the
                                // same way below.
                                var vipBanlance = Convert.ToDecimal((rows[i]["vipStore"].ToString() == "" || rows[i]["vipStore"] == null
                                               ? "0"
                                               : rows[i]["vipStore"].ToString()));
                              
                                var payAmount = Convert.ToDecimal((rows[i]["payAmount"].ToString() == "" || rows[i]["payAmount"] == null
                                               ? "0"
                                               : rows[i]["payAmount"].ToString()));
                                var giftAmount = Convert.ToDecimal((rows[i]["giftAmount"].ToString() == "" || rows[i]["giftAmount"] == null
                                               ? "0"
                                               : rows[i]["giftAmount"].ToString()));
                                var cardCode = string.IsNullOrEmpty(rows[i]["cardCode"].ToString())
                                                    ? ""
                                                    : rows[i]["cardCode"].ToString();
                                var phone = string.IsNullOrEmpty(rows[i]["phone"].ToString())
                                    ? ""
                                    : rows[i]["phone"].ToString();
                                // This value order sets the cell indexes read by BtnCorrect_Click.
                                // Columns 9 onward carry the data a reversal needs.
                                metroGrid1.Rows.Add(rows[i]["storeCode"].ToString(),
                                    rows[i]["vipCode"].ToString(),
                                    rows[i]["vipName"].ToString(),
                                    phone,
                                    cardCode,
                                    isZengSong,
                                    (payAmount + giftAmount).ToString("0.00"),
                                    rows[i]["createAt"].ToString(),
                                    rows[i]["createBy"].ToString(),
                                    rows[i]["vipId"].ToString(),
                                    rows[i]["id"].ToString(),
                                    //冲正必要信息
                                    rows[i]["payType"].ToString(),
                                    vipBanlance.ToString(),
                                    payAmount.ToString(),
                                    giftAmount.ToString(),
                                    payment);
                                //冲正功能
                                if ("chuzhi".Equals(this.Tag as string))
                                {
                                    // A missing or unparsable correctFlag leaves the row marked as
                                    // not reversed.
                                    var isChongzheng = false;
                                    try{
                                        bool.TryParse(rows[i]["correctFlag"].ToString(), out isChongzheng);
                                    }catch (Exception){
                                        isChongzheng = false;
                                    }
                                    try{
                                        // When a store code repeats, the flag of the last such row
                                        // wins.
                                        if (chongzhengdic.ContainsKey(rows[i]["storeCode"].ToString()))
                                        {
                                            chongzhengdic[rows[i]["storeCode"].ToString()] = isChongzheng;
                                        }
                                        else
                                        {
                                            chongzhengdic.Add(rows[i]["storeCode"].ToString(), isChongzheng);
                                        }
                                    }
                                    catch (Exception){
                                      
                                    }

                                }
                            }
                        }
                    }
                    // The count shown is the rows kept after filtering, replacing the server total
                    // set above.
                    topDateTimeView1.labtotal.Text = "共有信息" + metroGrid1.Rows.Count + "条";
                    // Returns after the filtered count is set. The else below covers only an
                    // unsuccessful response.
                    return;
                }
            }
            else
            {
                topDateTimeView1.labtotal.Text = "共有信息0条";
            }
        }

        /// <summary>
        /// 查询收银员
        /// </summary>
        private void BtnSearchCashierClick(object sender, EventArgs e)
        {
            // Reloads with the current range and the search text; an empty box shows all shifts.
            ShowResult(this.Tag as string, this._startTime, this._endTime, topDateTimeView1.metroTbText.Text.Trim());
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroBtnSearchLogoutInfo_Click(object sender, EventArgs e)
        {
            // Passes no search text, because the zhuxiao branch of ShowResult reads txtnum itself.
            ShowResult(this.Tag as string, this._startTime, this._endTime, null);
        }

        /// <summary>
        /// 时间选择
        /// </summary>
        private void TimePickClick(object sender, EventArgs e)
        {
            // Only MetroButton senders are handled; any other sender returns with nothing changed.
            var btn = sender as MetroFramework.Controls.MetroButton;
            // The labels, tags and range are saved before the picker opens, so the check after it
            // can put them back.
            var st = topDateTimeView1.starttime.Text;
            var et = topDateTimeView1.endtime.Text;
            var oldStart = _startTime;
            var oldEnd = _endTime;
            var stTag = topDateTimeView1.starttime.Tag;
            var etTag = topDateTimeView1.endtime.Tag;
            if (btn != null)
            {
                var frm = new FrmDateTimePicker();
                // The picker starts from the clicked button's Tag, the full date and time kept for
                // that bound.
                frm.PickTime = btn.Tag as string;
                // 0 opens the picker for the start of the range, 1 for the end.
                var b = 0;
                if (btn.Name.Equals("endtime"))
                {
                    b = 1;
                }
                frm.SetInit(b);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // A non-null From means a preset was chosen: "day" and "week" are tested, and
                    // any other value starts the range at the first of the month.
                    if (frm.From != null)
                    {
                        if ("day".Equals(frm.From))
                        {
                            _startTime =
                            Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        else if ("week".Equals(frm.From))
                        {
                            // DayOfWeek as a number, Wednesday being 3, moves back two days to
                            // Monday; Sunday (0) moves back six days.
                            _startTime = Convert.ToDateTime(CurrentDateTime.Now.AddDays(
                                -((Convert.ToInt32(CurrentDateTime.Now.DayOfWeek.ToString("d")) + 6) % 7))
                                                                .ToString("yyyy-MM-dd") +
                                                            " 00:00:00");
                        }
                        else
                        {
                            // On the 17th, AddDays(-16) gives the 1st of the month.
                            _startTime = Convert.ToDateTime(CurrentDateTime.Now.AddDays(
                                1 - CurrentDateTime.Now.Day).ToString("yyyy-MM-dd") + " 00:00:00");
                        }
                        // Every preset ends today at 23:59:59, whichever button was clicked.
                        _endTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                        // Preset labels are updated by finding the date buttons among the date
                        // bar's controls by Name. Their Tags are not changed here.
                        foreach (var ctl in this.topDateTimeView1.Controls)
                        {
                            if (ctl is MetroFramework.Controls.MetroButton)
                            {
                                var tBtn = ctl as MetroFramework.Controls.MetroButton;
                                if (tBtn.Name.Equals("starttime"))
                                {
                                    tBtn.Text = this._startTime.ToString("yyyy-MM-dd");
                                }
                                else if (tBtn.Name.Equals("endtime"))
                                {
                                    tBtn.Text = this._endTime.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single pick changes only the clicked button and the bound it stands
                        // for.
                        btn.Tag = frm.PickTime;
                        // The button shows only the date, while the range bound keeps the picked
                        // time.
                        btn.Text = Convert.ToDateTime(frm.PickTime).ToString("yyyy-MM-dd");
                        if (btn.Name.Equals("starttime"))
                        {
                            _startTime = Convert.ToDateTime(frm.PickTime);
                        }
                        else if (btn.Name.Equals("endtime"))
                        {
                            _endTime = Convert.ToDateTime(frm.PickTime);
                        }

                    }
                    // When the start is later than the end, the two labels, tags and the range are
                    // restored and no query runs.
                    if (_startTime > _endTime)
                    {
                        string msg = "选择的开始日期不能大于结束日期！";
                        FrmConfirmDialog fcd = new FrmConfirmDialog();
                        fcd.SetInit(msg, false);
                        fcd.ShowDialog();
                        topDateTimeView1.starttime.Text = st;
                        topDateTimeView1.endtime.Text = et;
                        topDateTimeView1.starttime.Tag = stTag;
                        topDateTimeView1.endtime.Tag = etTag;
                        _startTime = oldStart;
                        _endTime = oldEnd;
                        return;
                    }
                    // The search text is passed for every screen, but only the cashier shift
                    // branch uses it.
                    ShowResult(this.Tag as string, this._startTime, this._endTime, topDateTimeView1.metroTbText.Text.Trim());
                }


            }
        }

        /// <summary>
        /// 展示数据
        /// </summary>
        public void ShowResult(string fromTag, DateTime starttime, DateTime endtime, string cashierInfo = null)
        {
            //清空
            metroGrid1.Rows.Clear();
            // Every branch starts from an empty grid. changxiao and ribanci test fromTag, while
            // the later branches test this.Tag; every caller here passes Tag as fromTag, so both
            // tests agree.
            metroGrid1.DataSource = null;
            //畅销商品统计
            if ("changxiao".Equals(fromTag))
            {
                WXLog.Debug("畅销卡顿3：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Rows are numbered from 1 by i as they are added, so the rank shown follows the
                // order in which the query returns them.
                var result = _posReportBc.GetGoodsesByTimeNew(starttime, endtime);
                WXLog.Debug("畅销卡顿4：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    int i = 0;
                    Action<List<ChangXiao>> action = s => s.ForEach(g =>
                    {
                        i++;
                        var sn = g.goodsname;
                        if (!string.IsNullOrEmpty(g.standername))
                        {
                            // A spec name is appended in brackets, so "Tea" with spec "Large"
                            // shows as "Tea(Large)".
                            sn = sn + "(" + g.standername + ")";
                        }
                        // Nine values fill columns 0 to 8: rank, id, category, name, price, extra
                        // price, quantity, discount and total.
                        metroGrid1.Rows.Add(i, g.id, g.goodscat, sn, g.goodsprice,g.Tastesprice, g.mount, g.discountamount,
                            g.total);
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
                WXLog.Debug("畅销卡顿5：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            else if ("ribanci".Equals(fromTag))
            {
                // Only the start date is passed; the end of the range is not used by this report.
                var result = _posReportBc.GetCashierWork(starttime);
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    int i = 0;
                    Action<List<DayWork>> action = s => s.ForEach(g =>
                    {
                        i++;
                        // Four values per row fill the date, start time, end time and reserve
                        // amount, the cells RePrint reads on this screen.
                        metroGrid1.Rows.Add(g.daytimer, g.starttime, g.endtime,
                             g.reserveAmount);
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }

            else if ("tuicai".Equals(this.Tag as string))
            { 
                var result = _posReportBc.GetTuiCaiByTime(starttime, endtime);
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    int i = 0;
                    Action<List<TuiCai>> action = s => s.ForEach(g =>
                    {
                        i++;
                        metroGrid1.Rows.Add(i
                            , g.id, g.goodsname + "(" + g.standername + ")", g.goodscat
                            , g.refundTime
                            , g.refundReason
                           , g.charier);
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }

            //赠送统计
            else if ("zengsong".Equals(this.Tag as string))
            {
                var result = _posReportBc.GetZengSongByTime(starttime, endtime);
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    int i = 0;
                    Action<List<ZengSong>> action = s => s.ForEach(g =>
                    {
                        i++;
                        // Unlike tuicai, an empty spec name here shows the goods name alone,
                        // without brackets.
                        metroGrid1.Rows.Add(i
                            , g.id, g.standername == ""?g.goodsname:(g.goodsname + "(" + g.standername + ")"),g.goodscat
                            , g.freeTime
                            , g.freeTimeReason
                            ,g.charier
                            );
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            //支付方式统计
            else if ("zhifu".Equals(this.Tag as string))
            {
                var result = _posReportBc.GetZhiFusByTime(starttime, endtime);
                if (result.Count > 0)
                {
                    // The count shown is one less than the rows returned. The last row is greyed
                    // at the end of ShowResult.
                    this.topDateTimeView1.labtotal.Text = "共有信息" + (result.Count-1) + "条";
                    int i = 0;
                    Action<List<ZhiFu>> action = s => s.ForEach(g =>
                    {
                        i++;
                        object[] obj;
                        // Change and total rows get a blank number, but i still counts them.
                        if ("找零".Equals(g.name) || "总计".Equals(g.name))
                        {
                            // The zeros fill the columns after the amount.
                            obj = new object[] {" ", g.name, g.total.ToString("0.00"), 0, 0,0,0,};
                        }
                        else
                        {
                            obj = new object[] { i, g.name, g.total.ToString("0.00"), 0, 0,0,0,};
                        }
                        metroGrid1.Rows.Add(obj);
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            else if ("销售报表".Equals(this.Tag as string))
            {
                var result = _posReportBc.GetGoodsByTime(starttime, endtime);
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    var sGoodsName = "";
                    int i = 0;
                    Action<List<Xiaoshoubaobiao>> action = s => s.ForEach(g =>
                    {
                        i++;
                        // A standard name of "0" is treated like no standard name.
                        sGoodsName = string.IsNullOrEmpty(g.standardname) || !string.IsNullOrEmpty(g.standardname) && g.standardname.Equals("0")
                            ? g.goodsname
                            : g.goodsname + "("+g.standardname+")";

                        // Eight values per row: number, bar code, display name, then five amounts.
                        metroGrid1.Rows.Add(i, g.bar, sGoodsName,
                           g.mount, g.total, g.refundtotal,g.dsctotal, g.recivedtotal);
                    });
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }

            }


            //收款员统计
            else if ("收款员报表".Equals(this.Tag as string))
            {
                var result = _posReportBc.GetCashierByTime(starttime, endtime);
                if (result.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + result.Count + "条";
                    // Each cashier row gives six values, matching the six visible columns that
                    // SetInit sets for this screen.
                    Action<List<Xiaoshoubaobiao>> action = s => s.ForEach(g => metroGrid1.Rows.Add(g.bar, g.goodsname, g.total, g.refundtotal, g.dsctotal, g.recivedtotal));
                    action(result);
                }
                else
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            //收银员班次统计
            else if ("收银员班次统计".Equals(this.Tag as string))
            {
                List<PosCashierWork> cashierWork = new List<PosCashierWork>();
                // Shifts for the range always come from PosReportBC, and the search text filters
                // them only afterwards.
                var tempcashierWork = _posReportBc.GetCashierWorkByTime(starttime, endtime);
                // With no search text, all shifts in the range are shown.
                if (cashierInfo!= null && !string.IsNullOrEmpty(cashierInfo))
                {
                    // The employee table is read through a new connection, which is opened only if
                    // it is closed.
                    IDbConnection majorConnection = ReadAllOpt.GetConnectionNew(0);
                    //收银员号在此工作（bus table）
                    BasicInfor posBusC = new BasicInfor(majorConnection);
                    if (posBusC.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        posBusC.Connection.Open();
                    }
                    try
                    {
                         // This is an inner join, so when filtering, a shift whose empcode has no
                         // PosEmployee row is dropped. The search text must equal the employee
                         // code or the name exactly.
                         cashierWork =( from cw in tempcashierWork join pe in posBusC.PosEmployee
                                      on cw.empcode equals pe.code
                            select new {cw,pe}).Where(r=> (r.cw.empcode==cashierInfo || r.pe.name==cashierInfo)).Select(r => r.cw).ToList();
                    }
                    finally
                    {
                        // The connection is closed and both objects disposed even when the query
                        // throws.
                        posBusC.Connection.Close();
                        posBusC.Dispose();
                        majorConnection.Dispose();

                    }
                }
                else
                {
                    cashierWork = tempcashierWork;
                }
              
                if (cashierWork.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + cashierWork.Count + "条";
                    // localid is the tenth value, cell 9, which GetCurrentPrintType reads back.
                    Action<List<PosCashierWork>> action = s => s.ForEach(g => metroGrid1.Rows.Add(g.loginat, g.logoutat,g.empcode, g.moneycsh, g.moneywx,g.moneyzfb, g.moneyhyqb, g.moneydjq,g.moneyck,g.localid));
                    action(cashierWork);
                }
                else
                {

                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }
            //储值统计
            else if ("chuzhi".Equals(this.Tag as string))
            {
                // The range reaches the server as DateTime text in the current culture's format.
                getInfoToShow(starttime.ToString(), endtime.ToString());
            }

            //会员卡注销记录
            else if ("zhuxiao".Equals(this.Tag as string))
            {
                // The number box narrows the cancellations and is passed together with the range.
                List<LogoutCardHistory> cardHistories = _posReportBc.GetCancelCardRecordsByTime(topDateTimeView1.txtnum.Text.Trim(), starttime, endtime);
                if (cardHistories.Count > 0)
                {
                    this.topDateTimeView1.labtotal.Text = "共有信息" + cardHistories.Count + "条";
                    Action<List<LogoutCardHistory>> action = s => s.ForEach(g => metroGrid1.Rows.Add(g.cardno, g.createat, g.createby));
                    action(cardHistories);
                }
                else
                {

                    this.topDateTimeView1.labtotal.Text = "共有信息0条";
                }
            }

            // Only the payment summary greys its last row. The other reports set the orange that
            // the designer also uses.
            if (metroGrid1.Rows.Count > 0 && "zhifu".Equals(this.Tag as string))
            {
                metroGrid1.Rows[metroGrid1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Gray;
            }
            else if (metroGrid1.Rows.Count>0)
            {
                //默认字体颜色
                metroGrid1.DefaultCellStyle.ForeColor = Color.FromArgb(235,128,4);
            }

            
        }

        /// <summary>
        /// Wired to the top bar's return button in SetInit. It closes the form and saves nothing.
        /// </summary>
        private void ReturnClick(object sender, EventArgs eventArgs)
        {

            this.Close();
        }
        /// <summary>
        /// Wired to btnPrint in SetInit. It always prints the best-seller list for the current
        /// range, whatever screen is shown.
        /// </summary>
        private void Print(object sender, EventArgs e)
        {
            WXLog.Debug("畅销打印：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Queries the current range again instead of printing what the grid shows.
            List<ChangXiao> listchang = _posReportBc.GetGoodsesByTimeNew(_startTime, _endTime);
            PosPrintController printCommon = new PosPrintController();
            printCommon.BestSellingt(listchang, _startTime, _endTime);


        }

        /// <summary>
        /// Disposes components when it is set, then lets the base form dispose itself and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here fixes the cell indexes 0 to 15 that the click handlers read back
        /// from the current row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroGrid1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.topDateTimeView1 = new TopDateTimeView();
            this.posTopView1 = new PosTopView();
            this.ColumnNumber = new DataGridViewTextBoxColumn();
            this.ColumnBar = new DataGridViewTextBoxColumn();
            this.ColumnGoodsCat = new DataGridViewTextBoxColumn();
            this.ColumnGoodsName = new DataGridViewTextBoxColumn();
            this.ColumnGoodsPrice = new DataGridViewTextBoxColumn();
            this.ColumnJiaHou = new DataGridViewTextBoxColumn();
            this.ColumnAmount = new DataGridViewTextBoxColumn();
            this.ColumnDiscount = new DataGridViewTextBoxColumn();
            this.ColumnTotal = new DataGridViewTextBoxColumn();
            this.ColumnVipId = new DataGridViewTextBoxColumn();
            this.ColumnStoreId = new DataGridViewTextBoxColumn();
            this.ColumnPayType = new DataGridViewTextBoxColumn();
            this.ColumnVipStore = new DataGridViewTextBoxColumn();
            this.ColumnPayAmount = new DataGridViewTextBoxColumn();
            this.ColumnGiftAmount = new DataGridViewTextBoxColumn();
            this.ColumnPaymentId = new DataGridViewTextBoxColumn();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.topDateTimeView1);
            this.metroPanel1.Dock = DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(0, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(1008, 675);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroGrid1);
            this.metroPanel2.Dock = DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(0, 48);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(1008, 627);
            this.metroPanel2.TabIndex = 3;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            this.metroGrid1.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.metroGrid1.BorderStyle = BorderStyle.None;
            this.metroGrid1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.ColumnHeadersHeight = 50;
            this.metroGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnNumber,
            this.ColumnBar,
            this.ColumnGoodsCat,
            this.ColumnGoodsName,
            this.ColumnGoodsPrice,
            this.ColumnJiaHou,
            this.ColumnAmount,
            this.ColumnDiscount,
            this.ColumnTotal,
            this.ColumnVipId,
            this.ColumnStoreId,
            this.ColumnPayType,
            this.ColumnVipStore,
            this.ColumnPayAmount,
            this.ColumnGiftAmount,
            this.ColumnPaymentId});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(235, 128, 4);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(235, 128, 4);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.Dock = DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = Color.FromArgb(255, 255, 255);
            this.metroGrid1.Location = new Point(0, 0);
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowTemplate.Height = 58;
            this.metroGrid1.ScrollBars = ScrollBars.Vertical;
            this.metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new Size(1008, 627);
            this.metroGrid1.TabIndex = 3;
            // 
            // topDateTimeView1
            // 
            this.topDateTimeView1.BackColor = Color.FromArgb(224, 224, 224);
            this.topDateTimeView1.Dock = DockStyle.Top;
            this.topDateTimeView1.Location = new Point(0, 0);
            this.topDateTimeView1.Name = "topDateTimeView1";
            this.topDateTimeView1.Size = new Size(1008, 48);
            this.topDateTimeView1.TabIndex = 2;
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = DockStyle.Top;
            this.posTopView1.Location = new Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new Size(1008, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // ColumnNumber
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnNumber.HeaderText = "a";
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            // 
            // ColumnBar
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnBar.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnBar.HeaderText = "b";
            this.ColumnBar.Name = "ColumnBar";
            this.ColumnBar.ReadOnly = true;
            // 
            // ColumnGoodsCat
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnGoodsCat.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnGoodsCat.HeaderText = "c";
            this.ColumnGoodsCat.Name = "ColumnGoodsCat";
            this.ColumnGoodsCat.ReadOnly = true;
            // 
            // ColumnGoodsName
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnGoodsName.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnGoodsName.HeaderText = "d";
            this.ColumnGoodsName.Name = "ColumnGoodsName";
            this.ColumnGoodsName.ReadOnly = true;
            // 
            // ColumnGoodsPrice
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnGoodsPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnGoodsPrice.HeaderText = "e";
            this.ColumnGoodsPrice.Name = "ColumnGoodsPrice";
            this.ColumnGoodsPrice.ReadOnly = true;
            // 
            // ColumnJiaHou
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnJiaHou.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnJiaHou.HeaderText = "f";
            this.ColumnJiaHou.Name = "ColumnJiaHou";
            this.ColumnJiaHou.ReadOnly = true;
            // 
            // ColumnAmount
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAmount.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnAmount.HeaderText = "g";
            this.ColumnAmount.Name = "ColumnAmount";
            this.ColumnAmount.ReadOnly = true;
            // 
            // ColumnDiscount
            // 
            this.ColumnDiscount.HeaderText = "h";
            this.ColumnDiscount.Name = "ColumnDiscount";
            this.ColumnDiscount.ReadOnly = true;
            this.ColumnDiscount.Visible = false;
            // 
            // ColumnTotal
            // 
            this.ColumnTotal.HeaderText = "i";
            this.ColumnTotal.Name = "ColumnTotal";
            this.ColumnTotal.ReadOnly = true;
            // 
            // ColumnVipId
            // 
            this.ColumnVipId.HeaderText = "j";
            this.ColumnVipId.Name = "ColumnVipId";
            this.ColumnVipId.ReadOnly = true;
            this.ColumnVipId.Visible = false;
            // 
            // ColumnStoreId
            // 
            this.ColumnStoreId.HeaderText = "k";
            this.ColumnStoreId.Name = "ColumnStoreId";
            this.ColumnStoreId.ReadOnly = true;
            this.ColumnStoreId.Visible = false;
            // 
            // ColumnPayType
            // 
            this.ColumnPayType.HeaderText = "L";
            this.ColumnPayType.Name = "ColumnPayType";
            this.ColumnPayType.ReadOnly = true;
            this.ColumnPayType.Visible = false;
            // 
            // ColumnVipStore
            // 
            this.ColumnVipStore.HeaderText = "m";
            this.ColumnVipStore.Name = "ColumnVipStore";
            this.ColumnVipStore.ReadOnly = true;
            this.ColumnVipStore.Visible = false;
            // 
            // ColumnPayAmount
            // 
            this.ColumnPayAmount.HeaderText = "n";
            this.ColumnPayAmount.Name = "ColumnPayAmount";
            this.ColumnPayAmount.ReadOnly = true;
            this.ColumnPayAmount.Visible = false;
            // 
            // ColumnGiftAmount
            // 
            this.ColumnGiftAmount.HeaderText = "o";
            this.ColumnGiftAmount.Name = "ColumnGiftAmount";
            this.ColumnGiftAmount.ReadOnly = true;
            // 
            // ColumnPaymentId
            // 
            this.ColumnPaymentId.HeaderText = "p";
            this.ColumnPaymentId.Name = "ColumnPaymentId";
            this.ColumnPaymentId.ReadOnly = true;
            // 
            // FrmReportData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 730);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmReportData";
            this.Text = "FrmReportData";
            this.WindowState = FormWindowState.Maximized;
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.ResumeLayout(false);
        }


    }
}
