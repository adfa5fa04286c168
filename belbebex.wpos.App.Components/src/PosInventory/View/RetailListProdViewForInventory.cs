using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace belbebex.wpos.App.Components.PosInventory.View
{
    /// <summary>
    /// 进货/退货/盘点的商品列表：列出给它的行（已删除的行不列），每行的 Tag 是该行在列表中的序号，
    /// 底部的 saleCountNinfoView1 是翻页按钮。
    /// </summary>
    public class RetailListProdViewForInventory : UserControl
    {
        public SaleCountNinfoView saleCountNinfoView1;
        private MetroGrid prodGridView;
        private List<RetailProdInfo> _retailProdInfos = new List<RetailProdInfo>();

        public RetailListProdViewForInventory()
        {
            prodGridView = new MetroGrid();
            saleCountNinfoView1 = new SaleCountNinfoView();
            prodGridView.Dock = DockStyle.Fill;
            prodGridView.ReadOnly = true;
            prodGridView.AllowUserToAddRows = false;
            prodGridView.AllowUserToDeleteRows = false;
            prodGridView.AllowUserToResizeRows = false;
            prodGridView.RowHeadersVisible = false;
            prodGridView.MultiSelect = false;
            prodGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            prodGridView.BackgroundColor = Color.White;
            prodGridView.RowTemplate.Height = 40;
            prodGridView.Columns.Add("GoodsName", "品名");
            prodGridView.Columns.Add("Quantity", "数量");
            prodGridView.Columns.Add("TakeOutPrice", "进价");
            prodGridView.Columns.Add("Total", "金额");
            saleCountNinfoView1.Dock = DockStyle.Bottom;
            Controls.Add(prodGridView);
            Controls.Add(saleCountNinfoView1);
        }

        /// <summary>
        /// 重新列出商品行，并选中序号为 currRow 的行
        /// </summary>
        public void SetBindingSource(List<RetailProdInfo> retailProdInfos, int currRow)
        {
            _retailProdInfos = retailProdInfos ?? new List<RetailProdInfo>();
            prodGridView.Rows.Clear();
            for (int i = 0; i < _retailProdInfos.Count; i++)
            {
                RetailProdInfo p = _retailProdInfos[i];
                if (p.IsDel)
                    continue;
                int index = prodGridView.Rows.Add(p.GoodsName, p.Quantity.ToString("0.###"), p.TakeOutPrice.ToString("0.00"), p.Total.ToString("0.00"));
                prodGridView.Rows[index].Tag = i;
            }
            prodGridView.ClearSelection();
            foreach (DataGridViewRow row in prodGridView.Rows)
            {
                if ((int)row.Tag == currRow)
                {
                    row.Selected = true;
                    prodGridView.CurrentCell = row.Cells[0];
                }
            }
        }

        /// <summary>
        /// 列出的行的数量、金额、优惠合计
        /// </summary>
        public void GetCurrTotal(ref decimal currNum, ref decimal currTotal, ref decimal currDscTotal)
        {
            foreach (RetailProdInfo p in _retailProdInfos)
            {
                if (p.IsDel)
                    continue;
                currNum += p.Quantity;
                currTotal += p.Total;
                currDscTotal += p.DscTotal;
            }
        }

        /// <summary>
        /// 选中行在列表中的序号，没有选中行时为 -999
        /// </summary>
        public int GetCurrRow()
        {
            if (prodGridView.SelectedRows.Count == 0)
                return -999;
            return (int)prodGridView.SelectedRows[0].Tag;
        }

        public void UpProdGridView()
        {
            MoveSelection(-1);
        }

        public void DownProdGridView()
        {
            MoveSelection(1);
        }

        private void MoveSelection(int step)
        {
            if (prodGridView.Rows.Count == 0)
                return;
            int index = prodGridView.SelectedRows.Count == 0 ? 0 : prodGridView.SelectedRows[0].Index + step;
            if (index < 0 || index >= prodGridView.Rows.Count)
                return;
            prodGridView.ClearSelection();
            prodGridView.Rows[index].Selected = true;
            prodGridView.CurrentCell = prodGridView.Rows[index].Cells[0];
        }

        /// <summary>
        /// 按列表宽度分配列宽；盘点（status 2）不列进价，isShowTotal 为 false 时盘点也不列金额
        /// </summary>
        public void setColumnWidth(int width, int status, bool isShowTotal)
        {
            bool showPrice = status != 2;
            bool showTotal = showPrice || isShowTotal;
            prodGridView.Columns["TakeOutPrice"].Visible = showPrice;
            prodGridView.Columns["Total"].Visible = showTotal;
            int others = 1 + (showPrice ? 1 : 0) + (showTotal ? 1 : 0);
            prodGridView.Columns["GoodsName"].Width = width / 2;
            foreach (string name in new[] { "Quantity", "TakeOutPrice", "Total" })
                prodGridView.Columns[name].Width = (width - width / 2) / others;
        }
    }
}
