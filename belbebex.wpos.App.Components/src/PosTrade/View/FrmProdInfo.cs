/*
 * Shows a product pick list in a grid and reports the chosen product's id through the public
 * ProdID field once the form closes. Either constructor fills the grid from one of two product
 * list types. Each unit name is looked up in the logged-in user's cached goods units, and each id
 * is kept in a hidden column. Confirming by button or Enter reads that hidden id from the current
 * row and closes the form, while cancelling writes -999 back. Focus is steered back to the grid
 * when the form is shown, when mouse capture changes and on navigation keys, so those keys move
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 商品列表类
    /// </summary>
    public partial class FrmProdInfo : MetroFramework.Forms.MetroForm
    {
        List<Goods> _products;//商品列表
        List<GoodTemp> _productsTemp;//临时商品列表

        /// <summary>
        /// Callers read this after the dialog closes; it keeps -999 unless a row is confirmed, and
        /// the cancel button sets -999 again.
        /// </summary>
        public int ProdID = -999;//选中的商品ID，默认-999

        public FrmProdInfo(List<GoodTemp> product)
        {
            InitializeComponent();
            _productsTemp = product;
            GridBind(_productsTemp);
        }

        public FrmProdInfo(List<Goods> product)
        {
            InitializeComponent();
            _products = product;
            GridBind(_products);
        }
        /// <summary>
        /// 绑定要搜索的结果
        /// </summary>
        public void GridBind(List<GoodTemp> p)
        {
            ProdGrid.DataSource = null;
            int RowIndex = 0;
            Action<List<GoodTemp>> action = s =>
            {
                RowIndex = 1;
                s.ForEach(g =>
                {
                    string _goodsUnitName = "";
                    // Finds the unit by id in the cached unit list; with no match the cell falls
                    // back to "份".
                    GoodsUnit gu = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Find(pp => pp.id == g.GoodsUnitid);
                    if (gu != null)
                    {
                        _goodsUnitName = gu.goodsunitname;
                    }
                    else
                    {
                        _goodsUnitName = "份";
                    }

                    // Values follow the column order ProdName, Unit, Price, hidden ID; for example
                    // "Cola", "500ml" and 3.5 give "Cola(500ml)" and "3.50".
                    object[] _obj = new object[]{
               
                    g.ProdName + "("+g.StandardName+")",
                    _goodsUnitName,
                    Convert.ToDecimal(g.SalePrice).ToString("0.00"),
                    g.Id
                  
                 };
                    ProdGrid.Rows.Add(_obj);
                    RowIndex += 1;

                });
            };

            if (p != null && p.Count > 0)
            {
                action(p);
                // Selecting the first cell gives the grid a current row, so Enter or OK picks the
                // first product at once; null or empty lists skip this.
                this.ProdGrid.CurrentCell = this.ProdGrid.Rows[0].Cells[0];
            }
        }

        public void GridBind(List<Goods> p)
        {
            ProdGrid.DataSource = null;
            int RowIndex = 0;
            Action<List<Goods>> action = s =>
            {
                RowIndex = 1;
                s.ForEach(g =>
                {
                    string _goodsUnitName = "";
                    // Unlike the GoodTemp overload, an unmatched unit leaves the Unit cell as an
                    // empty string.
                    GoodsUnit gu = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Find(pp => pp.id == g.goodsunitid);
                    if (gu != null)
                    {
                        _goodsUnitName = gu.goodsunitname;
                    }

                    object[] _obj = new object[]{
                   
                    g.goodsname,
                    _goodsUnitName,
                    Convert.ToDecimal(g.saleprice).ToString("0.00"),
                    g.id
                   
                 };
                    ProdGrid.Rows.Add(_obj);
                    RowIndex += 1;

                });
            };

            if (p != null && p.Count > 0)
            {
                action(p);
                this.ProdGrid.CurrentCell = this.ProdGrid.Rows[0].Cells[0];
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ProdID = -999;
            this.Close();
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            BtnOk();
        }
        /// <summary>
        /// 选中商品
        /// </summary>
        private void BtnOk()
        {
            // Set before the checks, so an empty grid or a failed id read leaves ProdID at 999 and
            // the form open.
            ProdID = 999;
            if (this.ProdGrid.RowCount <= 0)
            {
                return;
            }
            try
            {
                // Reads the hidden ID column of the current row; any exception, such as a null
                // current row or non-numeric text, is swallowed by the catch below.
                this.ProdID = Convert.ToInt32(this.ProdGrid.Rows[this.ProdGrid.CurrentRow.Index].Cells["ID"].Value.ToString());
                this.Close();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 窗体键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProdInfo_KeyDown(object sender, KeyEventArgs e)
        {
            //按下ESC关闭窗体
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes without changing ProdID; the checks below still run but match no
                // other key.
                Close();
            }

            //按下Enter确认更改
            if (e.KeyCode == Keys.Return)
            {
                // Moves focus to the OK button, then confirms; the return skips the navigation
                // check.
                btnOKk.Focus();
                BtnOk();
                return;
            }
            //按下下键进行商品选择
            if (e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // KeyPreview lets the form see these keys first; focusing the grid lets it handle
                // the row movement.
                if (!ProdGrid.Focused)
                {
                    ProdGrid.Focus();
                }
            }
        }

        private void btnClose_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Wired to the grid's MouseCaptureChanged, so focus returns to the grid after mouse
            // use.
            if (!ProdGrid.Focused)
            {
                ProdGrid.Focus();
            }
        }

        private void FrmProdInfo_Shown(object sender, EventArgs e)
        {
            // Focuses the grid on first display so keys reach it straight away.
            if (!ProdGrid.Focused)
            {
                ProdGrid.Focus();
            }
        }
    }
}
