using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 零售商品列表：列出当前交易的商品行（品名、数量*单价、小计、实收），并给出合计
    /// </summary>
    public class RetailListProdView : UserControl
    {
        /// <summary>
        /// 列表中显示的行数（未删除的商品）
        /// </summary>
        public int RowIndex;

        private decimal CurrCount;
        private decimal CurrTotal;
        private decimal CurrDscTotal;

        public MetroLabel metroLabel5;
        public MetroLabel labReturn;
        public MetroLabel labTotal;
        public MetroGrid ProdGridView;
        public SaleCountNinfoView saleCountNinfoView1;
        public PayOutInforView payOutInforView1;
        private MetroPanel pnlTop;
        private MetroPanel pnlTotal;
        private MetroLabel labTotalTitle;

        public RetailListProdView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按商品行刷新列表；currRow 为要选中的商品在 list 中的下标，找不到（如 -999）时选中最后一行
        /// </summary>
        public void SetBindingSource(List<RetailProdInfo> list, int currRow)
        {
            ProdGridView.Rows.Clear();
            RowIndex = 0;
            CurrCount = 0;
            CurrTotal = 0;
            CurrDscTotal = 0;
            int selectRow = -1;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    RetailProdInfo g = list[i];
                    if (g.IsDel) continue;
                    RowIndex++;
                    // 退货行的数量和小计显示为负
                    decimal count = g.IsRefund ? -g.Quantity : g.Quantity;
                    string countText = count.ToString(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 1 ? "0.0" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 3 ? "0.000" : "0.00");
                    string notes = string.IsNullOrEmpty(g.SpecNotice) ? "" : "[" + g.SpecNotice + "] ";
                    notes += (!string.IsNullOrEmpty(g.Description) && !string.IsNullOrEmpty(g.Taste)) ? g.Description + "," + g.Taste : g.Description + g.Taste;
                    string name = RowIndex + " " + g.GoodsName + (notes == "" ? "" : "\r\n" + notes);
                    ProdGridView.Rows.Add(name, (g.IsRefund ? -g.Total : g.Total).ToString("0.00"), countText + "*" + g.SalePriceActual.ToString("0.00"), (count * g.SalePriceActual).ToString("0.00"), i);
                    if (CurrUserLogin.Mstep == "退货")
                    {
                        ProdGridView.Rows[ProdGridView.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    CurrTotal += g.Total - g.MljTotal;
                    CurrCount += g.Quantity;
                    CurrDscTotal += g.DscTotal;
                    if (i == currRow) selectRow = RowIndex - 1;
                }
            }
            if (selectRow < 0) selectRow = RowIndex - 1;
            if (selectRow >= 0)
            {
                ProdGridView.Rows[selectRow].Selected = true;
                ProdGridView.CurrentCell = ProdGridView.Rows[selectRow].Cells[0];
            }
            labTotal.Text = CurrTotal.ToString("0.00");
        }

        /// <summary>
        /// 当前列表的数量、金额、优惠合计
        /// </summary>
        public void GetCurrTotal(ref decimal count, ref decimal total, ref decimal dscTotal)
        {
            count = CurrCount;
            total = CurrTotal;
            dscTotal = CurrDscTotal;
        }

        /// <summary>
        /// 选中商品在商品列表中的下标，没有选中行时为 -999
        /// </summary>
        public int GetCurrRow()
        {
            if (ProdGridView.CurrentRow == null) return -999;
            return Convert.ToInt32(ProdGridView.CurrentRow.Cells[4].Value);
        }

        public void UpProdGridView()
        {
            MoveSelect(-1);
        }

        public void DownProdGridView()
        {
            MoveSelect(1);
        }

        private void MoveSelect(int step)
        {
            if (ProdGridView.RowCount == 0) return;
            int row = ProdGridView.CurrentRow == null ? 0 : ProdGridView.CurrentRow.Index + step;
            row = Math.Max(0, Math.Min(ProdGridView.RowCount - 1, row));
            ProdGridView.CurrentCell = ProdGridView.Rows[row].Cells[0];
            ProdGridView.Rows[row].Selected = true;
        }

        /// <summary>
        /// 按宽度分配列宽；sign 为 1（开桌落单）时不显示实收列；isPayOut 为结账界面，显示结账信息代替合计栏
        /// </summary>
        public void SetColumnWidth(int width, int sign, bool isPayOut)
        {
            Width = width;
            bool showActual = sign != 1;
            ProdGridView.Columns[1].Visible = showActual;
            int parts = showActual ? 400 : 320;
            ProdGridView.Columns[0].Width = 140 * width / parts;
            ProdGridView.Columns[1].Width = showActual ? 80 * width / parts : ProdGridView.Columns[1].MinimumWidth;
            ProdGridView.Columns[2].Width = 87 * width / parts;
            ProdGridView.Columns[3].Width = 93 * width / parts;
            payOutInforView1.Visible = isPayOut;
            pnlTotal.Visible = !isPayOut;
            saleCountNinfoView1.Visible = !isPayOut;
        }

        private void InitializeComponent()
        {
            this.pnlTop = new MetroPanel();
            this.metroLabel5 = new MetroLabel();
            this.labReturn = new MetroLabel();
            this.ProdGridView = new MetroGrid();
            this.pnlTotal = new MetroPanel();
            this.labTotalTitle = new MetroLabel();
            this.labTotal = new MetroLabel();
            this.saleCountNinfoView1 = new SaleCountNinfoView();
            this.payOutInforView1 = new PayOutInforView();
            this.SuspendLayout();
            this.metroLabel5.Dock = DockStyle.Fill;
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Text = "流水号：";
            this.labReturn.Dock = DockStyle.Right;
            this.labReturn.ForeColor = Color.Red;
            this.labReturn.Name = "labReturn";
            this.labReturn.Text = "退货";
            this.labReturn.Visible = false;
            this.pnlTop.Controls.Add(this.metroLabel5);
            this.pnlTop.Controls.Add(this.labReturn);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 30;
            this.pnlTop.Name = "pnlTop";
            this.ProdGridView.AllowUserToAddRows = false;
            this.ProdGridView.AllowUserToDeleteRows = false;
            this.ProdGridView.AllowUserToResizeRows = false;
            this.ProdGridView.BackgroundColor = Color.White;
            this.ProdGridView.ColumnHeadersVisible = false;
            this.ProdGridView.Columns.Add("ProdName", "品名");
            this.ProdGridView.Columns.Add("ActualTotal", "实收");
            this.ProdGridView.Columns.Add("CountPrice", "数量*单价");
            this.ProdGridView.Columns.Add("Total", "小计");
            this.ProdGridView.Columns.Add("ListIndex", "ID");
            this.ProdGridView.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.ProdGridView.Columns[4].Visible = false;
            this.ProdGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.ProdGridView.Dock = DockStyle.Fill;
            this.ProdGridView.MultiSelect = false;
            this.ProdGridView.Name = "ProdGridView";
            this.ProdGridView.ReadOnly = true;
            this.ProdGridView.RowHeadersVisible = false;
            this.ProdGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.labTotalTitle.Dock = DockStyle.Left;
            this.labTotalTitle.Name = "labTotalTitle";
            this.labTotalTitle.Text = "合计：";
            this.labTotal.Dock = DockStyle.Fill;
            this.labTotal.Name = "labTotal";
            this.labTotal.Text = "0.00";
            this.labTotal.TextAlign = ContentAlignment.MiddleRight;
            this.pnlTotal.Controls.Add(this.labTotal);
            this.pnlTotal.Controls.Add(this.labTotalTitle);
            this.pnlTotal.Dock = DockStyle.Bottom;
            this.pnlTotal.Height = 30;
            this.pnlTotal.Name = "pnlTotal";
            this.saleCountNinfoView1.Dock = DockStyle.Bottom;
            this.saleCountNinfoView1.Name = "saleCountNinfoView1";
            this.payOutInforView1.Dock = DockStyle.Bottom;
            this.payOutInforView1.Name = "payOutInforView1";
            this.payOutInforView1.Visible = false;
            this.Controls.Add(this.ProdGridView);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlTotal);
            this.Controls.Add(this.saleCountNinfoView1);
            this.Controls.Add(this.payOutInforView1);
            this.Name = "RetailListProdView";
            this.Size = new Size(323, 597);
            this.ResumeLayout(false);
        }
    }
}
