/*
 * Shows inventory report rows for a date range in a read-only grid, fetched page by page from
 * InventoryReportBc, with the grid layout, the query and the JSON field mapping all chosen by the
 * sign given to SetInit. SetInit has to run before the message loop handles the first timer1 tick,
 * because it creates the report source and lists and wires every handler. The tick fires once and
 * calls ShowResult, which starts a background thread: ShowDataResult clears the screen on the UI
 * thread, then ShowData requests page after page and adds each page to the grid through Invoke.
 * _loadThread marks the newest fetch, and older threads stop touching the screen. Every fetched
 * row is kept in _reportList so that ShowSearchResult can filter again locally without a new
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosInventory {
    public partial class PosInventoryReport : Form {
        public PosInventoryReport() {
            InitializeComponent();
        }
        #region 字段
        /// <summary>
        /// Created in SetInit. ShowData calls exactly one of its four paged query methods, picked
        /// by _sign, on a background thread.
        /// </summary>
        private InventoryReportBc _posReportBc;
        /// <summary>
        /// Start and end of the queried range. They default to today 00:00:00 through 23:59:59,
        /// TimePickClick replaces them, and ShowData reads them from the fetch thread.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// Every row of the current load, whether or not it matched the search. ShowDataResult
        /// clears it when a load starts, and ShowSearchResult filters it.
        /// </summary>
        private List<ReportUseModel> _reportList;
        /// <summary>
        /// Every fetch thread started by ShowResult, including ones that were replaced. Nothing
        /// removes entries, and FormClosing walks this list to abort threads that are still alive.
        /// </summary>
        private List<Thread> _threads;
        /// <summary>
        /// This is the thread of the latest fetch; older threads leave the screen alone.
        /// </summary>
        private volatile Thread _loadThread;
        /// <summary>
        /// Values 0 to 3 each choose a header layout, a query method and a field mapping. Any other
        /// value sets no headers and calls no query, so data stays the empty string.
        /// </summary>
        private int _sign;
        /// <summary>
        /// Page size passed to every query. ShowData also uses it to decide whether another page
        /// remains.
        /// </summary>
        private int _amount = 100;
        /// <summary>
        /// Count of rows actually put in the grid for the current load or search. Rows filtered out
        /// are not counted.
        /// </summary>
        private int _count;
        /// <summary>
        /// Trimmed lookup text, refreshed on every text change. Both filters compare it by exact
        /// equality, never by substring.
        /// </summary>
        private string _search;
        #endregion
        public void SetInit(int sign) {
            // The form takes the full bounds of the screen it is on. The designer also maximizes
            // the window and gives it no border.
            var bounds = Screen.GetBounds(this);
            int width = bounds.Width;
            int height = bounds.Height;
            this.Width = width;
            this.Height = height;
            _posReportBc = new InventoryReportBc();
            posTopView1.btnReturn.BackgroundImage = POS.Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageUp = POS.Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = POS.Properties.Resources.结账返回down;
            // Return only closes the form. Closing raises FormClosing, which aborts any fetch
            // still running.
            posTopView1.btnReturn.Click += ReturnClick;
            //默认时间  所有单据
            _startTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            // The default range is the whole current day, built from the date text plus a fixed
            // time of day.
            _endTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            // Text shows only the date, and Tag holds the full date-time string. TimePickClick
            // hands Tag to the picker as the preset value.
            topDateTimeView1.starttime.Text = CurrentDateTime.Now.ToString("yyyy-MM-dd");
            topDateTimeView1.starttime.Tag = CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            topDateTimeView1.starttime.Click += TimePickClick;
            topDateTimeView1.endtime.Text = CurrentDateTime.Now.ToString("yyyy-MM-dd");
            topDateTimeView1.endtime.Tag = CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            topDateTimeView1.endtime.Click += TimePickClick;
            posTopView1.labname.Text = CurrUserLogin.CurrentUserRight.CashierName;
            topDateTimeView1.txtLookUp.KeyDown += SearchKeyDown;
            topDateTimeView1.txtLookUp.TextChanged += SearchTextChange;
            topDateTimeView1.btnSearch.Click += BtnSearch;
            topDateTimeView1.txtLookUp.KeyPress += SearchKeyPress;
            _sign = sign;
            // For sign 0 the widths sum to 11 twelfths (2+2+2+1+1+1+1+1), and column i gets the
            // rest minus 5. With a 1008-pixel grid that gives 168, 84 and 1008 - 924 - 5 = 79.
            // Column j stays hidden, as set in the designer.
            if (_sign == 0) {
                //进货单
                posTopView1.toptitle.Text = "采购进货查询";
                this.a.HeaderText = " 单据号";
                this.a.Width = this.metroGrid1.Width * 2 / 12;
                this.b.HeaderText = " 商品条码";
                this.b.Width = this.metroGrid1.Width * 2 / 12;
                this.c.HeaderText = " 商品名称";
                this.c.Width = this.metroGrid1.Width * 2 / 12;
                this.d.HeaderText = " 商品单位";
                this.d.Width = this.metroGrid1.Width * 1 / 12;
                this.e.HeaderText = " 进价（元）";
                this.e.Width = this.metroGrid1.Width * 1 / 12;
                this.f.HeaderText = " 进货数量";
                this.f.Width = this.metroGrid1.Width * 1 / 12;
                this.g.HeaderText = " 总金额";
                this.g.Width = this.metroGrid1.Width * 1 / 12;
                this.h.HeaderText = "操作人";
                this.h.Visible = true;
                this.h.Width = this.metroGrid1.Width * 1 / 12;
                this.i.HeaderText = "操作时间";
                this.i.Visible = true;
                // Integer division rounds each share down, so computing the last column from the
                // remainder absorbs those losses.
                this.i.Width = this.metroGrid1.Width - this.metroGrid1.Width * 11 / 12 - 5;
            } else if (_sign == 1) {
                //退货单
                posTopView1.toptitle.Text = "采购退货查询";
                // Sign 1 uses the same widths as sign 0 and differs only in the title and some
                // header texts.
                this.a.HeaderText = " 单据号";
                this.a.Width = this.metroGrid1.Width * 2 / 12;
                this.b.HeaderText = " 商品条码";
                this.b.Width = this.metroGrid1.Width * 2 / 12;
                this.c.HeaderText = " 商品名称";
                this.c.Width = this.metroGrid1.Width * 2 / 12;
                this.d.HeaderText = " 单位";
                this.d.Width = this.metroGrid1.Width * 1 / 12;
                this.e.HeaderText = " 单价（元）";
                this.e.Width = this.metroGrid1.Width * 1 / 12;
                this.f.HeaderText = " 退货数量";
                this.f.Width = this.metroGrid1.Width * 1 / 12;
                this.g.HeaderText = " 总金额";
                this.g.Width = this.metroGrid1.Width * 1 / 12;
                this.h.HeaderText = "操作人";
                this.h.Visible = true;
                this.h.Width = this.metroGrid1.Width * 1 / 12;
                this.i.HeaderText = "操作时间";
                this.i.Visible = true;
                this.i.Width = this.metroGrid1.Width - this.metroGrid1.Width * 11 / 12 - 5;
            } else if (_sign == 2) {
                //盘点
                posTopView1.toptitle.Text = "商品盘点";
                this.a.HeaderText = " 单据号";
                // Sign 2 shows all ten columns in fourteenths. The fixed shares sum to 13
                // (2+2+2+2+1+1+1+1+1), and column g takes the rest minus 15. At 1008 pixels that
                // is 144, 72 and 1008 - (936 + 15) = 57.
                this.a.Width = this.metroGrid1.Width * 2 / 14; 
                this.b.HeaderText = " 商品条码";
                this.b.Width = this.metroGrid1.Width * 2 / 14;
                this.c.HeaderText = " 商品名称";
                this.c.Width = this.metroGrid1.Width * 2 / 14;
                this.d.HeaderText = " 商品单位";
                this.d.Width = this.metroGrid1.Width * 2 / 14 ;
                this.e.HeaderText = " 单价";
                this.e.Width = this.metroGrid1.Width * 1 / 14 ;
                this.f.HeaderText = " 实盘数量";
                this.f.Width = this.metroGrid1.Width * 1 / 14;
                this.g.HeaderText = " 损溢数量";
                this.g.Width = this.metroGrid1.Width  - (this.metroGrid1.Width * 13 / 14 + 15);
                this.h.HeaderText = " 损溢金额";
                this.h.Visible = true;
                this.h.Width = this.metroGrid1.Width * 1 / 14;
                this.i.HeaderText = " 操作人";
                this.i.Visible = true;
                this.i.Width = this.metroGrid1.Width * 1 / 14;
                this.j.HeaderText = " 操作时间";
                this.j.Width = this.metroGrid1.Width * 1 / 14;
                this.j.Visible = true;
            } else if (_sign == 3) {
                //库存
                posTopView1.toptitle.Text = "库存流水";
                this.a.HeaderText = " 单据号";
                // Sign 3 uses thirteenths. The fixed shares sum to 12, and g takes the rest minus
                // 15. At 1008 pixels that is 155, 77 and 1008 - (930 + 15) = 63. Column j stays
                // hidden.
                this.a.Width = this.metroGrid1.Width * 2 / 13;
                this.b.HeaderText = " 商品条码";
                this.b.Width = this.metroGrid1.Width * 2 / 13;
                this.c.HeaderText = " 商品名称";
                this.c.Width = this.metroGrid1.Width * 2 / 13;
                this.d.HeaderText = " 业务类型";
                this.d.Width = this.metroGrid1.Width * 2 / 13;
                this.e.HeaderText = " 发生数量";
                this.e.Width = this.metroGrid1.Width * 1 / 13;
                this.f.HeaderText = " 成本价";
                this.f.Width = this.metroGrid1.Width * 1 / 13;
                this.g.HeaderText = " 发生金额";
                this.g.Width = this.metroGrid1.Width - (this.metroGrid1.Width * 12 / 13 + 15);
                this.h.HeaderText = " 操作人";
                this.h.Width = this.metroGrid1.Width * 1 / 13;
                this.h.Visible = true;
                this.i.HeaderText = " 操作时间";
                this.i.Width = this.metroGrid1.Width * 1 / 13;
                this.i.Visible = true;
            }
            // These lists must exist before the first timer tick, because ShowResult and
            // ShowDataResult use them without null checks.
            _reportList = new List<ReportUseModel>();
            _threads = new List<Thread>();
        }
        /// <summary>
        /// 搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BtnSearch(Object sender, EventArgs eventArgs) {
            // Same path as pressing Return in the lookup box: it filters the rows already fetched
            // and sends no new request.
            ShowSearchResult();
        }

        private void SearchKeyPress(object sender, KeyPressEventArgs e) {
            // Once the box holds 14 or more characters, every key except backspace (char 8) opens
            // a modal message. Setting Handled then drops that key, so the text never grows past
            // 14 by typing.
            if (this.topDateTimeView1.txtLookUp.Text.Length >= 14 && e.KeyChar != 8) {
                string str = "输入的条件不能大于14位";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(str,false);
                dialog.ShowDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 搜索框文字改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void SearchTextChange(Object sender, EventArgs eventArgs) {
            // Trimming means surrounding spaces never stop an exact match in ShowSearchResult or
            // ShowData.
            _search = topDateTimeView1.txtLookUp.Text.Trim();
        }
        /// <summary>
        /// 搜索键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyEventArgs"></param>
        private void SearchKeyDown(Object sender, KeyEventArgs keyEventArgs) {
            if (keyEventArgs.KeyCode == Keys.Return) {
                ShowSearchResult();
            }
        }
        /// <summary>
        /// 显示搜索结果
        /// </summary>
        private void ShowSearchResult() {
            // Runs on the UI thread and rebuilds the grid from _reportList only. A null or empty
            // search shows every row. Otherwise a row is kept when the search equals field a, b, h
            // or i exactly. Per ShowData's mapping, those fields are code, barcode, employee and
            // time for signs 0, 1 and 3, but code, barcode, loss amount and employee for sign 2.
            _count = 0; 
            var metroGridslist = new List<ReportUseModel>();
            if (string.IsNullOrEmpty(_search)) {
                // The list itself is used, not a copy. That works because the loop below only
                // reads it.
                metroGridslist = _reportList;
            } else {
                metroGridslist = _reportList.FindAll(p => p.a == _search || p.b == _search || p.h == _search || p.i == _search).ToList();
            }
            // The old rows must go before the new ones are added. Otherwise the filtered rows
            // would be appended below the previous result.
            this.metroGrid1.Rows.Clear();
            this.metroGrid1.DataSource = null;

            // The label is updated per row, so it counts up while rows are added and then shows
            // the final total.
            Action<List<ReportUseModel>> action = s => {
                s.ForEach((ReportUseModel reportUseModel) => {
                                  _count++;
                                  this.topDateTimeView1.labtotal.Text = "已加载" + _count + "条";
                                  object[] objects = new object[] {
                                                reportUseModel.a,
                                                reportUseModel.b,
                                                reportUseModel.c,
                                                reportUseModel.d,
                                                reportUseModel.e,
                                                reportUseModel.f,
                                                reportUseModel.g,
                                                reportUseModel.h,
                                                reportUseModel.i,
                                                reportUseModel.j
                                            };
                                  this.metroGrid1.Rows.Add(objects);
                              });
            };
            // If a load is still running, pages arriving later through Invoke append their own
            // matching rows after these. _count carries on from here, because both filters use the
            // same _search.
            action(metroGridslist);
            this.topDateTimeView1.labtotal.Text = "共有信息" + _count + "条";
        }

        private void TimePickClick(Object sender, EventArgs e) {
            // A sender that is not a MetroButton does nothing. The locals below are still read
            // first.
            MetroButton metroButton = sender as MetroButton;
            // The range, button texts and tags are captured before the picker opens so they can be
            // restored if the chosen range is rejected.
            string startTime = this.topDateTimeView1.starttime.Text;
            string endTime = this.topDateTimeView1.endtime.Text;
            DateTime oldStartTime = _startTime;
            DateTime oldEndTime = _endTime;
            object startTag = this.topDateTimeView1.starttime.Tag;
            object endTag = this.topDateTimeView1.endtime.Tag;
            if (metroButton != null) {
                FrmDateTimePicker frmDateTimePicker = new FrmDateTimePicker();
                // The button's Tag, the full date-time string, is the picker's starting value.
                frmDateTimePicker.PickTime = metroButton.Tag as string;
                // Picker mode 1 is used for the end button and 0 for any other button.
                int sign = 0;
                if (metroButton.Name.Equals("endtime")) {
                    sign = 1;
                }
                frmDateTimePicker.SetInit(sign);
                if (frmDateTimePicker.ShowDialog() == DialogResult.OK) {
                    // A non-null From means a preset range was chosen instead of a single date.
                    // The presets are "day", "week" and any other value for the month.
                    if (frmDateTimePicker.From != null) {
                        if ("day".Equals(frmDateTimePicker.From)) {
                            _startTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
                        } else if ("week".Equals(frmDateTimePicker.From)) {
                            // DayOfWeek.ToString("d") gives the numeric day value, with Sunday as
                            // 0. AddDays(-((n + 6) % 7)) moves back to Monday; on a Wednesday (3),
                            // that is AddDays(-2), and on a Sunday (0) AddDays(-6).
                            _startTime =
                                    Convert.ToDateTime(
                                            CurrentDateTime.Now.AddDays(
                                                    -((Convert.ToInt32(CurrentDateTime.Now.DayOfWeek.ToString("d")) + 6) % 7))
                                                   .ToString("yyyy-MM-dd") + " 00:00:00");
                        } else {
                            // AddDays(1 - Day) moves back to the first of the month. On the 17th
                            // it is AddDays(-16).
                            _startTime = Convert.ToDateTime(
                                    CurrentDateTime.Now.AddDays((1 - CurrentDateTime.Now.Day)).ToString("yyyy-MM-dd") +
                                    " 00:00:00");
                        }
                        // Every preset ends today at 23:59:59. Only the button texts change below,
                        // and both Tags keep their previous strings.
                        _endTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                        // The buttons are found by Name among the view's controls, so a renamed
                        // button would silently keep its old text.
                        foreach (object o in topDateTimeView1.Controls) {
                            if (o is MetroButton) {
                                MetroButton btn = o as MetroButton;
                                if (btn.Name.Equals("starttime")) { 
                                    btn.Text = _startTime.ToString("yyyy-MM-dd");
                                } else if (btn.Name.Equals("endtime")) {
                                    btn.Text = _endTime.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    } else {
                        // A single picked date keeps the picker's full string, time of day
                        // included, in Tag and in the range. The button text shows only the date.
                        metroButton.Tag = frmDateTimePicker.PickTime;
                        metroButton.Text = Convert.ToDateTime(frmDateTimePicker.PickTime).ToString("yyyy-MM-dd");
                        if (metroButton.Name.Equals("starttime")) {
                            _startTime = Convert.ToDateTime(frmDateTimePicker.PickTime);
                        } else if (metroButton.Name.Equals("endtime")) {
                            _endTime = Convert.ToDateTime(frmDateTimePicker.PickTime);
                        }
                    }
                    // A start after the end shows a message, puts the old range, button texts and
                    // tags back and starts no fetch.
                    if (_startTime > _endTime) {
                        string str = "选择的开始日期不能大于结束日期！";
                        FrmConfirmDialog dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                        this.topDateTimeView1.starttime.Text = startTime;
                        this.topDateTimeView1.endtime.Text = endTime;
                        this.topDateTimeView1.starttime.Tag = startTag;
                        this.topDateTimeView1.endtime.Tag = endTag;
                        _startTime = oldStartTime;
                        _endTime = oldEndTime;
                    } else {
                        // Any accepted range starts a new fetch. A rejected range leaves the
                        // previous grid and range as they were.
                        ShowResult();
                    }

                }
            }
        }

        /// <summary>
        /// Each call starts a new background thread. _loadThread is set before Start, so the new
        /// thread finds itself current. Any earlier thread becomes stale and stops at its next
        /// check.
        /// </summary>
        public void ShowResult() {
            Thread thread = new Thread(ShowDataResult);
            _threads.Add(thread);
            _loadThread = thread;
            thread.Start();
        }

        /// <summary>
        /// Invoke waits until the delegate has run on the UI thread, so current already holds its
        /// final value when it is read below.
        /// </summary>
        private void ShowDataResult() {
            Thread self = Thread.CurrentThread;
            bool current = true;
            this.Invoke(new ThreadStart(() => {
                // A thread replaced before it got here clears nothing. The newer fetch's screen
                // and list stay as they are.
                if (_loadThread != self) {
                    current = false;
                    return;
                }
                this.metroGrid1.Rows.Clear();
                this.metroGrid1.DataSource = null;
                this.topDateTimeView1.labtotal.Text = "加载中";
                // The list and count are reset on the UI thread, which is the same thread that
                // later adds rows to them. They are never changed by two threads at once.
                _reportList.Clear();
                _count = 0; 
            }));
            if (!current) {
                return;
            }
            // Pages are numbered from 1, and ShowData moves to later pages by calling itself.
            ShowData(1);
        }

        /// <summary>
        /// Runs on the fetch thread, so the query blocks only this thread. Screen and list changes
        /// all go through Invoke, and each one checks _loadThread first.
        /// </summary>
        private void ShowData(int i) {
            Thread self = Thread.CurrentThread;
            string data = "";
            if (_sign == 0) {
                data = _posReportBc.QueryOrderPagesIn(_startTime, _endTime, i, _amount);
            } else if (_sign == 1) {
                data = _posReportBc.QueryOrderPagesRefund(_startTime, _endTime, i, _amount);
            } else if (_sign == 2) {
                data = _posReportBc.QueryCheckPagers(_startTime, _endTime, i, _amount);
            } else if (_sign == 3) {
                data = _posReportBc.QueryStoreAccountPager(_startTime, _endTime, i, _amount);
            }
            JObject job = PosApi.JsonToJobject(data);
            // The response must carry result "SUCCESS" with data.total and data.rows. Any other
            // result shows a total of 0.
            if ("SUCCESS" == (string)job["result"]) {
                JObject result = (JObject)job["data"];
                int valueByObj = PosConvert.GetValueByObj(result, "total");
                // The total counts all rows in the range, not just this page. It controls the
                // paging test below.
                if (valueByObj > 0) {
                    this.Invoke(new ThreadStart(() => {
                        // A thread replaced while its query ran drops this page, so two ranges
                        // never mix in one grid.
                        if (_loadThread != self) {
                            return;
                        }
                        JArray row = (JArray)result["rows"];
                    Action<JArray> action = s => {
                            for (int j = 0; j < row.Count; j++) {
                                ReportUseModel reportUseModel = new ReportUseModel();
                                JObject jObject = (JObject)row[j];

                                // Signs 0 and 1 fill nine fields and leave j unset, which matches
                                // the hidden column j. Sign 2 fills all ten.
                                if (_sign == 0 || _sign == 1) {
                                    reportUseModel.a = (string)jObject["code"];
                                    reportUseModel.b = (string)jObject["barCode"];
                                    reportUseModel.c = (string)jObject["goodsName"];
                                    reportUseModel.d = (string)jObject["unitName"];
                                    reportUseModel.e = PosConvert.GetValueByObjDec(jObject, "purchaseAmount")+"";
                                    reportUseModel.f = PosConvert.GetValueByObjDec(jObject, "quantity") + "";
                                    reportUseModel.g = PosConvert.GetValueByObjDec(jObject, "amount") + "";
                                    reportUseModel.h = (string)jObject["empCode"];
                                    DateTime getAt = CurrentDateTime.Now;
                                    // A missing or unparsable makeAt falls back to the current
                                    // time. The row is never dropped for it.
                                    try {
                                        getAt = Convert.ToDateTime((string)jObject["makeAt"]);
                                    } catch (Exception) {
                                        //ignore
                                    }
                                    // The newline splits date and time over two lines, shown
                                    // because the grid's cell styles set WrapMode to True.
                                    reportUseModel.i = getAt.ToString("yyyy-MM-dd") + Environment.NewLine + getAt.ToString("HH:mm:ss");
                                } else if (_sign == 2) {
                                    reportUseModel.a= (string)jObject["code"];
                                    reportUseModel.b = (string)jObject["barCode"];
                                    reportUseModel.c = (string)jObject["goodsName"];
                                    reportUseModel.d = (string)jObject["unitName"];
                                    reportUseModel.e = PosConvert.GetValueByObjDec(jObject, "purchasePrice") + "";
                                    reportUseModel.f = PosConvert.GetValueByObjDec(jObject, "reallyQuantity") + "";
                                    reportUseModel.g = PosConvert.GetValueByObjDec(jObject, "checkQuantity") + "";
                                    reportUseModel.h = PosConvert.GetValueByObjDec(jObject, "checkAmount") + "";
                                    reportUseModel.i = (string)jObject["empCode"];
                                    DateTime getAt = CurrentDateTime.Now;
                                    try {
                                        getAt = Convert.ToDateTime((string)jObject["makeAt"]);
                                    } catch (Exception) {
                                        //ignore
                                    }
                                    reportUseModel.j = getAt.ToString("yyyy-MM-dd") + Environment.NewLine + getAt.ToString("HH:mm:ss");
                                } else if (_sign == 3) {
                                    reportUseModel.a = (string)jObject["orderCode"];
                                    reportUseModel.b = (string)jObject["barCode"];
                                    reportUseModel.c = (string)jObject["goodsName"];

                                    // occurType codes 1 to 11 map to fixed labels. Any other code,
                                    // including a missing field read as a number, gives an empty
                                    // business type.
                                    int t = PosConvert.GetValueByObj(jObject, "occurType");
                                    switch (t) {
                                    case 1:
                                        reportUseModel.d = "零售销售";
                                            break;
                                        case 2:
                                            reportUseModel.d = "盘点损益";
                                            break;
                                        case 3:
                                            reportUseModel.d = "采购进货";
                                            break;
                                        case 4:
                                            reportUseModel.d = "采购退货";
                                            break;
                                        case 5:
                                            reportUseModel.d = "零售退货";
                                            break;
                                        case 6:
                                            reportUseModel.d = "线上销售";
                                            break;
                                        case 7:
                                            reportUseModel.d = "线上退货";
                                            break;
                                        case 8:
                                            reportUseModel.d = "打包入库";
                                            break;
                                        case 9:
                                            reportUseModel.d = "打包出库";
                                            break;
                                        case 10:
                                            reportUseModel.d = "拆包入库";
                                            break;
                                        case 11:
                                            reportUseModel.d = "拆包出库";
                                        break;
                                    default:
                                        reportUseModel.d = "";
                                        break;
                                    }
                                    reportUseModel.e = PosConvert.GetValueByObjDec(jObject, "occurQuantity") + "";
                                    reportUseModel.f = PosConvert.GetValueByObjDec(jObject, "occurIncurred") + "";
                                    reportUseModel.g = PosConvert.GetValueByObjDec(jObject, "occurAmount") + "";
                                    reportUseModel.h = (string)jObject["empCode"];
                                    DateTime getAt = CurrentDateTime.Now;
                                    try {
                                        getAt = Convert.ToDateTime((string)jObject["occurAt"]);
                                    } catch (Exception) {
                                        //ignore
                                    }
                                    reportUseModel.i = getAt.ToString("yyyy-MM-dd") + Environment.NewLine + getAt.ToString("HH:mm:ss");
                                }
                                // Every row is stored, matching or not, so a later search can find
                                // rows this filter hid.
                                this._reportList.Add(reportUseModel);
                                // Same exact-match test on a, b, h and i as ShowSearchResult, so a
                                // search typed during a load keeps applying to later pages.
                                if (string.IsNullOrEmpty(_search) || reportUseModel.a == _search || reportUseModel.b == _search || reportUseModel.h == _search || reportUseModel.i == _search) {
                                    this._count++;
                                    this.topDateTimeView1.labtotal.Text = "已加载" + this._count + "条";
                                    object[] objects = new object[] {
                                            reportUseModel.a,
                                            reportUseModel.b,
                                            reportUseModel.c,
                                            reportUseModel.d,
                                            reportUseModel.e,
                                            reportUseModel.f,
                                            reportUseModel.g,
                                            reportUseModel.h,
                                            reportUseModel.i,
                                            reportUseModel.j
                                        };
                                    metroGrid1.Rows.Add(objects);
                                }
                            }
                        };
                        action(row);
                    }));
                    // Checked again after the page is shown, so a replaced thread requests no
                    // further pages.
                    if (_loadThread != self) {
                        return;
                    }
                    // More pages remain while total exceeds page size times pages read. With a
                    // total of 250 and a page size of 100, page 1 gives 250 > 100, page 2 gives
                    // 250 > 200, and page 3 gives 250 > 300, which is false, so the load ends.
                    if (valueByObj > _amount * i) {
                        i++;
                        ShowData(i);
                    } else {
                        this.Invoke(new ThreadStart(() => {
                            // Only the latest fetch writes the final total, so a stale thread
                            // cannot overwrite a newer count.
                            if (_loadThread == self) {
                                this.topDateTimeView1.labtotal.Text = "共有信息" + _count + "条";
                            }
                        }));
                    }
                } else {
                    // A successful response with a total of 0 or less shows zero rows.
                    // ShowDataResult has already cleared the grid.
                    this.Invoke(new ThreadStart(() => {
                        if (_loadThread == self) {
                            this.topDateTimeView1.labtotal.Text = "共有信息0条";
                        }
                    }));
                }
            } else {
                // A response without "SUCCESS" is shown the same way as an empty result.
                this.Invoke(new ThreadStart(() => {
                    if (_loadThread == self) {
                        this.topDateTimeView1.labtotal.Text = "共有信息0条";
                    }
                }));
            }
        }


        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void ReturnClick(object sender, EventArgs eventArgs) {
            Close();
        }
        private void PosInventoryReport_FormClosing(object sender, FormClosingEventArgs e) {
            // Every thread in the list that is still alive is aborted. That includes replaced
            // threads that may still be waiting on their query.
            foreach (Thread thread in _threads) {
                if (thread.IsAlive) {
                    thread.Abort();
                }
            }
        }
        /// <summary>
        /// 定时器 过滤数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e) {
            // Disabling the timer first makes this tick fire only once. With no interval set in
            // the designer, it starts the first load shortly after the form's message loop runs.
            timer1.Enabled = false;
            ShowResult();
        }
    }
}
