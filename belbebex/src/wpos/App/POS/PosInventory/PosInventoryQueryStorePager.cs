/*
 * Shows a paged inventory report in a full-screen grid, with a barcode search of up to 13
 * characters, a page-size choice, page stepping and pack or unpack dialogs. After construction,
 * SetInit sizes the form, wires the handlers and sets the paging fields, and the timer then starts
 * the first load. Each handler changes _barCode, _currentPage or _showAmount on the UI thread and
 * then calls ShowDataResult, which runs ShowResult on a new worker thread. ShowResult fetches and
 * parses the JSON reply and passes grid, label and page-counter updates back through Invoke. A
 * version counter lets only the newest query write its results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosInventory.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.Properties;
using TopControlView = belbebex.wpos.App.Components.PosInventory.View.TopControlView;

namespace belbebex.wpos.App.POS.PosInventory
{
    /// <summary>
    /// 库存查询页面
    /// </summary>
    public class PosInventoryQueryStorePager : Form
    {
        /// <summary>
        /// Source of the paged JSON reply that ShowResult parses, called from worker threads rather
        /// than the UI thread.
        /// </summary>
        private InventoryReportBc _posReportBc;
        /// <summary>
        /// Holds every worker started by ShowDataResult for the life of the form. Finished threads
        /// are not removed, so the list grows by one entry per query.
        /// </summary>
        private List<Thread> _threads;

        /// <summary>
        /// Rows per page, sent with each query and used as the divisor for the page count. It
        /// starts at 20 and then follows the combo box.
        /// </summary>
        private int _showAmount;
        /// <summary>
        /// Page count taken from the last successful non-empty reply. PageUp uses it as the upper
        /// bound.
        /// </summary>
        private int _totalPage;
        /// <summary>
        /// One-based page number sent with the next query. It is reset to 1 by a search, a
        /// page-size change and a failed reply.
        /// </summary>
        private int _currentPage;
        /// <summary>
        /// Incremented atomically at the start of each ShowResult. A result is applied only if its
        /// captured value still equals this field.
        /// </summary>
        private int _queryVersion;

        /// <summary>
        /// Trimmed text of the last search, reused when paging. It stays empty until a search is
        /// made.
        /// </summary>
        private string _barCode;

        private System.ComponentModel.IContainer components;
        private PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGrid1;
        private DataGridViewTextBoxColumn colBarCode;
        private DataGridViewTextBoxColumn colGoodsName;
        private DataGridViewTextBoxColumn colUnitName;
        private DataGridViewTextBoxColumn colAvgAmount;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colStoreAmount;
        private BottomControlView bottomControlView1;
        private TopControlView topControlView1;
        private System.Windows.Forms.Timer timer1;

        public PosInventoryQueryStorePager()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This must run before the first timer tick, because the query object, the thread list and
        /// the paging state are only created here.
        /// </summary>
        public void SetInit()
        {
            // GetBounds(this) returns the bounds of the screen the form is on, so the form is
            // sized to cover that whole screen.
            Rectangle rect = System.Windows.Forms.Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            Width = width;
            Height = height;
            _posReportBc = new InventoryReportBc();
            posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            // Closing from the return button still raises FormClosing, which aborts query threads
            // that are still running.
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.labname.Text = CurrUserLogin.CurrentUserRight.CashierName;
            posTopView1.toptitle.Text = "库存查询";
            colBarCode.HeaderText = " 商品条码";
            // The six columns share the grid width in elevenths (2+2+1+2+2+2), and the last three
            // are 5 px narrower. At 1008 px this gives 183, 183, 91 and three columns of 178.
            colBarCode.Width = metroGrid1.Width * 2 / 11;
            colGoodsName.HeaderText = " 商品名称";
            colGoodsName.Width = metroGrid1.Width * 2 / 11;
            colUnitName.HeaderText = " 单位";
            colUnitName.Width = metroGrid1.Width/11;
            colAvgAmount.HeaderText = " 平均进价";
            colAvgAmount.Width = metroGrid1.Width * 2 / 11 - 5;
            colQuantity.HeaderText = " 库存数量";
            colQuantity.Width = metroGrid1.Width*2/11 - 5;
            colStoreAmount.HeaderText = " 库存金额";
            colStoreAmount.Width = metroGrid1.Width*2/11 - 5;
            _threads = new List<Thread>();
            _showAmount = 20;
            _totalPage = 1;
            _currentPage = 1;
            _barCode = "";
            // The initial page size is selected before SelectedIndexChanged is subscribed, so it
            // does not start a query of its own.
            bottomControlView1.metroComboBox1.SelectedItem = _showAmount.ToString();
            bottomControlView1.metroComboBox1.SelectedIndexChanged += ShowAmountChange;
            bottomControlView1.PageDown.Click += PageDown;
            bottomControlView1.PageDown.IsShowBorder = true;
            bottomControlView1.PageUp.Click += PageUp;
            bottomControlView1.PageUp.IsShowBorder = true;
            topControlView1.btnSearch.Click += SearchClick;
            topControlView1.txtLookUp.KeyDown += SearckKeyDown;
            topControlView1.txtLookUp.KeyPress += SearchKeyPress;
            topControlView1.btnDabao.Click += BtnDabaoClick;
            topControlView1.btnChaiBao.Click += BtnChaiBaoClick;
        }
        private void SearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing stops once the text reaches 13 characters. Backspace (char 8) is still
            // accepted so the entry can be shortened.
            if (topControlView1.txtLookUp.Text.Length >= 13 && e.KeyChar != 8)
            {
                string msg = "输入的条件不能大于13位";
                // The warning dialog is modal, so typing resumes only after it is dismissed.
                // Setting Handled then drops the key that triggered the warning.
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the lookup box runs the same search as the search button.
        /// </summary>
        private void SearckKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            if (keyEventArgs.KeyCode == Keys.Enter)
            {
                // Search text is trimmed and stored so later page and page-size changes query the
                // same barcode.
                _barCode = topControlView1.txtLookUp.Text.Trim();
                _currentPage = 1;
                ShowDataResult();
            }
        }
        /// <summary>
        /// Matches the Enter path: it stores the trimmed text, restarts at page 1 and queries.
        /// </summary>
        private void SearchClick(object sender, EventArgs eventArgs)
        {
            _barCode = topControlView1.txtLookUp.Text.Trim();
            _currentPage = 1;
            ShowDataResult();
        }

        private void PageUp(object sender, EventArgs eventArgs)
        {
            // This handler moves to the next page. The guard keeps _currentPage at or below
            // _totalPage.
            if (_currentPage + 1 <= _totalPage)
            {
                _currentPage++;
                ShowDataResult();
            }
        }
        private void PageDown(object sender, EventArgs eventArgs)
        {
            // This handler moves to the previous page. The guard keeps _currentPage at 1 or above.
            if (_currentPage - 1 > 0)
            {
                _currentPage--;
                ShowDataResult();
            }
        }
        private void ShowAmountChange(object sender, EventArgs e)
        {
            // SelectedItem can be null when the selection is cleared, and that case is ignored.
            if (bottomControlView1.metroComboBox1.SelectedItem != null)
            {
                // A new page size takes effect on the next query, starting again from page 1.
                _showAmount = Convert.ToInt32(bottomControlView1.metroComboBox1.SelectedItem.ToString());
                _currentPage = 1;
                ShowDataResult();
            }
        }
        private void ShowDataResult()
        {
            // Each call starts a separate thread and earlier ones keep running, so several queries
            // can overlap. The version check decides which one reaches the grid.
            ThreadStart td = ShowResult;
            Thread thread = new Thread(td);
            // Every started thread is kept so FormClosing can find the ones still alive.
            _threads.Add(thread);
            thread.Start();
        }
        public void ShowResult()
        {
            // ShowResult runs on a worker thread. Every grid and label change goes through Invoke,
            // and the blocking query between the two Invoke calls keeps the UI responsive.
            // Only the most recently started query updates the form.
            int version = Interlocked.Increment(ref _queryVersion);
            // This Invoke blocks the worker until the UI thread has shown the loading text.
            Invoke((ThreadStart)(() =>
            {
                // Example: if two queries start, the first gets version 1 and the second gets 2.
                // When the first reaches this check, _queryVersion is already 2, so it returns
                // without touching the form.
                if (version != _queryVersion) return;
                topControlView1.labNum.Text = "加载中";
            }));
            // Blocks this worker until the reply arrives. Page, size and barcode are read from the
            // fields at this moment.
            string gridValues = _posReportBc.QueryStorePager(_currentPage, _showAmount, _barCode);
            // The reply is expected to be JSON with a result flag and, on success, a data object
            // holding total, footer and rows.
            JObject results = PosApi.JsonToJobject(gridValues);
            Invoke((ThreadStart) (() =>
                {
                    if (version != _queryVersion) return;
                    // Rows are added by hand below, so the grid is cleared and unbound before each
                    // load.
                    metroGrid1.Rows.Clear();
                    metroGrid1.DataSource = null;
                    //加载返回结果
                    if ("SUCCESS".Equals((string) results["result"]))
                    {
                        JObject data = (JObject)results["data"];
                        // total counts matches across all pages, since the page count below
                        // divides it by the page size.
                        int total = PosConvert.GetValueByObj(data, "total");
                        // A zero total leaves _totalPage and _currentPage as they were. Only a
                        // failed result resets them to page 1 of 1.
                        if (total > 0)
                        {
                            // Decimal division rounds the page count up instead of truncating it.
                            // For example, 45 rows at 20 per page gives 2.25, which becomes 3
                            // pages.
                            _totalPage =
                                Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(total)/_showAmount));
                            topControlView1.labNum.Text = "共有信息" + total + "条";
                            // footer supplies the quantity and amount totals shown in the bottom
                            // bar, independent of the rows on this page.
                            JObject footer = (JObject)data["footer"];
                            decimal quantityDec = PosConvert.GetValueByObjDec(footer, "quantity");
                            // A zero or negative total leaves the label empty instead of showing a
                            // zero.
                            if (quantityDec > 0)
                            {
                                bottomControlView1.totaoAmout.Text = "数量合计：" + quantityDec;
                            }
                            else
                            {
                                bottomControlView1.totaoAmout.Text = "";
                            }
                            decimal storeAmountDec = PosConvert.GetValueByObjDec(footer, "storeAmount");
                            // The same rule applies to the amount total: it shows only when
                            // positive.
                            if (storeAmountDec > 0)
                            {
                                bottomControlView1.totalMoney.Text = "总额合计：" + storeAmountDec;
                            }
                            else
                            {
                                bottomControlView1.totalMoney.Text = "";
                            }
                            JArray rowArray = (JArray) data["rows"];
                            // Each values array follows the grid's column order: barcode, name,
                            // unit, average price, quantity, amount.
                            var addRows = new Action<JArray>((s) =>
                            {
                                for (int i = 0; i < rowArray.Count; i++)
                                {
                                    JObject item = (JObject) rowArray[i];
                                    object[] values =
                                    {
                                        (string) item["barCode"],
                                        (string) item["goodsName"],
                                        (string) item["unitName"],
                                        PosConvert.GetValueByObjDec(item, "avgAmount"),
                                        PosConvert.GetValueByObjDec(item, "quantity"),
                                        PosConvert.GetValueByObjDec(item, "storeAmount")
                                    };
                                    // Adding an object array fills the cells by position. This
                                    // works because DataSource was set to null above.
                                    metroGrid1.Rows.Add(values);
                                }
                            });
                            addRows.Invoke(rowArray);
                        }
                        else
                        {
                            topControlView1.labNum.Text = "共有信息0条";
                            bottomControlView1.totaoAmout.Text = "";
                            bottomControlView1.totalMoney.Text = "";
                        }
                    }
                    else
                    {
                        topControlView1.labNum.Text = "共有信息0条";
                        bottomControlView1.totaoAmout.Text = "";
                        bottomControlView1.totalMoney.Text = "";
                        // After a failure, page 1 of 1 makes both page buttons do nothing until a
                        // later query succeeds.
                        _totalPage = 1;
                        _currentPage = 1;
                    }
                    //底部显示当前页数和总页数
                    bottomControlView1.des.Text = "当前第" + _currentPage + "页" + "共" + _totalPage + "页";
                }));
        }
        //返回父页面
        private void ReturnClick(object sender, EventArgs eventArgs)
        {
            this.Close();
        }

        private void PosInventoryQueryStorePager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The list contains every thread ever started, and the IsAlive check skips the
            // finished ones.
            foreach (Thread thread in _threads)
            {
                if (thread.IsAlive)
                {
                    // Workers still running on close are aborted. Otherwise they would later
                    // Invoke into the closing form.
                    thread.Abort();
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is enabled from construction and fires once after 200 ms. It disables
            // itself first so the initial load runs only once, after the form has had time to
            // show.
            timer1.Enabled = false;
            ShowDataResult();
        }
        //拆包
        private void BtnChaiBaoClick(object sender, EventArgs eventArgs)
        {
            // The same dialog class serves both buttons: this one passes 1 and BtnDabaoClick
            // passes 0.
            DabaoChaiBao dabaoChaiBao = new DabaoChaiBao();
            dabaoChaiBao.SetInit(1);
            DialogResult result = dabaoChaiBao.ShowDialog();
            if (result == DialogResult.OK)
            {
                //刷新查询结果
                ShowDataResult();
                string msg = "商品拆包成功";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
            }
        }
        //打包
        private void BtnDabaoClick(object sender, EventArgs eventArgs)
        {
            DabaoChaiBao dabaoChaiBao = new DabaoChaiBao();
            // Only an OK result refreshes the grid and shows the message. Any other dialog result
            // changes nothing.
            dabaoChaiBao.SetInit(0);
            DialogResult result = dabaoChaiBao.ShowDialog();
            if (result == DialogResult.OK)
            {
                //刷新查询结果
                ShowDataResult();
                string msg = "商品打包成功";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// components owns the timer, so disposing the form disposes the timer as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. posTopView1 docks at the top, and metroPanel1 fills the rest with the
        /// search bar above, the paging bar below and the read-only grid in between. SetInit later
        /// replaces the column header texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle barCodeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodsNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle avgAmountStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle quantityStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle storeAmountStyle = new DataGridViewCellStyle();
            metroPanel1 = new MetroFramework.Controls.MetroPanel();
            metroGrid1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            colBarCode = new DataGridViewTextBoxColumn();
            colGoodsName = new DataGridViewTextBoxColumn();
            colUnitName = new DataGridViewTextBoxColumn();
            colAvgAmount = new DataGridViewTextBoxColumn();
            colQuantity = new DataGridViewTextBoxColumn();
            colStoreAmount = new DataGridViewTextBoxColumn();
            bottomControlView1 = new BottomControlView();
            topControlView1 = new TopControlView();
            posTopView1 = new PosTopView();
            timer1 = new System.Windows.Forms.Timer(components);
            metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)metroGrid1).BeginInit();
            SuspendLayout();
            // 
            // metroPanel1
            // 
            metroPanel1.Controls.Add(metroGrid1);
            metroPanel1.Controls.Add(bottomControlView1);
            metroPanel1.Controls.Add(topControlView1);
            metroPanel1.Dock = DockStyle.Fill;
            metroPanel1.HorizontalScrollbarBarColor = true;
            metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel1.HorizontalScrollbarSize = 10;
            metroPanel1.Location = new Point(0, 55);
            metroPanel1.Name = "metroPanel1";
            metroPanel1.Size = new Size(1008, 675);
            metroPanel1.TabIndex = 1;
            metroPanel1.VerticalScrollbarBarColor = true;
            metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroGrid1
            // 
            metroGrid1.AllowUserToAddRows = false;
            metroGrid1.AllowUserToDeleteRows = false;
            metroGrid1.AllowUserToResizeRows = false;
            metroGrid1.BackgroundColor = Color.FromArgb(255, 255, 255);
            metroGrid1.BorderStyle = BorderStyle.None;
            metroGrid1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            metroGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.White;
            headerStyle.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = Color.Gray;
            headerStyle.SelectionBackColor = Color.FromArgb(243, 119, 53);
            headerStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            headerStyle.WrapMode = DataGridViewTriState.True;
            metroGrid1.ColumnHeadersDefaultCellStyle = headerStyle;
            metroGrid1.ColumnHeadersHeight = 50;
            metroGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            metroGrid1.Columns.AddRange(new DataGridViewColumn[]
            {
                colBarCode,
                colGoodsName,
                colUnitName,
                colAvgAmount,
                colQuantity,
                colStoreAmount
            });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.FromArgb(255, 255, 255);
            cellStyle.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = Color.FromArgb(235, 128, 4);
            cellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
            cellStyle.SelectionForeColor = Color.FromArgb(235, 128, 4);
            cellStyle.WrapMode = DataGridViewTriState.False;
            metroGrid1.DefaultCellStyle = cellStyle;
            metroGrid1.Dock = DockStyle.Fill;
            metroGrid1.EnableHeadersVisualStyles = false;
            metroGrid1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            metroGrid1.GridColor = Color.FromArgb(255, 255, 255);
            metroGrid1.Location = new Point(0, 45);
            metroGrid1.Name = "metroGrid1";
            metroGrid1.ReadOnly = true;
            metroGrid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(243, 119, 53);
            rowHeaderStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(243, 119, 53);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            metroGrid1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            metroGrid1.RowHeadersVisible = false;
            metroGrid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            metroGrid1.RowTemplate.Height = 58;
            metroGrid1.ScrollBars = ScrollBars.Vertical;
            metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            metroGrid1.Size = new Size(1008, 585);
            metroGrid1.TabIndex = 3;
            // 
            // colBarCode
            // 
            barCodeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colBarCode.DefaultCellStyle = barCodeStyle;
            colBarCode.HeaderText = "colBarCode";
            colBarCode.Name = "colBarCode";
            colBarCode.ReadOnly = true;
            // 
            // colGoodsName
            // 
            goodsNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colGoodsName.DefaultCellStyle = goodsNameStyle;
            colGoodsName.HeaderText = "colGoodsName";
            colGoodsName.Name = "colGoodsName";
            colGoodsName.ReadOnly = true;
            // 
            // colUnitName
            // 
            unitNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colUnitName.DefaultCellStyle = unitNameStyle;
            colUnitName.HeaderText = "colUnitName";
            colUnitName.Name = "colUnitName";
            colUnitName.ReadOnly = true;
            // 
            // colAvgAmount
            // 
            avgAmountStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colAvgAmount.DefaultCellStyle = avgAmountStyle;
            colAvgAmount.HeaderText = "colAvgAmount";
            colAvgAmount.Name = "colAvgAmount";
            colAvgAmount.ReadOnly = true;
            // 
            // colQuantity
            // 
            quantityStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colQuantity.DefaultCellStyle = quantityStyle;
            colQuantity.HeaderText = "colQuantity";
            colQuantity.Name = "colQuantity";
            colQuantity.ReadOnly = true;
            // 
            // colStoreAmount
            // 
            storeAmountStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colStoreAmount.DefaultCellStyle = storeAmountStyle;
            colStoreAmount.HeaderText = "colStoreAmount";
            colStoreAmount.Name = "colStoreAmount";
            colStoreAmount.ReadOnly = true;
            // 
            // bottomControlView1
            // 
            bottomControlView1.BackColor = SystemColors.Control;
            bottomControlView1.Dock = DockStyle.Bottom;
            bottomControlView1.Location = new Point(0, 630);
            bottomControlView1.Name = "bottomControlView1";
            bottomControlView1.Size = new Size(1008, 45);
            bottomControlView1.TabIndex = 5;
            // 
            // topControlView1
            // 
            topControlView1.BackColor = SystemColors.Control;
            topControlView1.Dock = DockStyle.Top;
            topControlView1.Location = new Point(0, 0);
            topControlView1.Name = "topControlView1";
            topControlView1.Size = new Size(1008, 45);
            topControlView1.TabIndex = 4;
            // 
            // posTopView1
            // 
            posTopView1.Dock = DockStyle.Top;
            posTopView1.Location = new Point(0, 0);
            posTopView1.Name = "posTopView1";
            posTopView1.Size = new Size(1008, 55);
            posTopView1.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 200;
            timer1.Tick += timer1_Tick;
            // 
            // PosInventoryQueryStorePager
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 730);
            Controls.Add(metroPanel1);
            Controls.Add(posTopView1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "PosInventoryQueryStorePager";
            Text = "FrmReportData";
            WindowState = FormWindowState.Maximized;
            FormClosing += PosInventoryQueryStorePager_FormClosing;
            metroPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)metroGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}
