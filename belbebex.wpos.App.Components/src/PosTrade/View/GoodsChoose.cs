using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 商品选择：按名称、编码、条码或助记码查找商品，选中的商品（Goods）放在 Tag 中返回 OK
    /// </summary>
    public class GoodsChoose : MetroFramework.Forms.MetroForm
    {
        private TextBox txtSearch;
        private ListBox lstGoods;
        private MetroButton btnOk;
        private MetroButton btnCancel;

        public GoodsChoose()
        {
            InitializeComponent();
            ShowGoods("");
        }

        /// <summary>
        /// 窗体居中显示
        /// </summary>
        public void Setpostion()
        {
            Rectangle rect = Screen.GetBounds(this);
            Left = (rect.Width - Width) / 2;
            Top = (rect.Height - Height) / 2;
        }

        private void ShowGoods(string key)
        {
            lstGoods.Items.Clear();
            foreach (Goods goods in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(g => !g.isdeleted && (key == ""
                || (g.goodsname ?? "").Contains(key) || (g.goodscode ?? "").Contains(key) || (g.barcode ?? "").Contains(key) || (g.mnemonic ?? "").ToUpper().Contains(key.ToUpper()))))
            {
                lstGoods.Items.Add(new GoodsItem(goods));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            GoodsItem item = lstGoods.SelectedItem as GoodsItem;
            Tag = item == null ? null : item.Goods;
            DialogResult = DialogResult.OK;
        }

        private class GoodsItem
        {
            public readonly Goods Goods;
            public GoodsItem(Goods goods) { Goods = goods; }
            public override string ToString() { return Goods.goodscode + "  " + Goods.goodsname; }
        }

        private void InitializeComponent()
        {
            this.txtSearch = new TextBox();
            this.lstGoods = new ListBox();
            this.btnOk = new MetroButton();
            this.btnCancel = new MetroButton();
            this.SuspendLayout();
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += (s, e) => ShowGoods(txtSearch.Text.Trim());
            this.lstGoods.Dock = DockStyle.Fill;
            this.lstGoods.Name = "lstGoods";
            this.lstGoods.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Height = 45;
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 45;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(500, 500);
            this.Controls.Add(this.lstGoods);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "GoodsChoose";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "选择商品";
            this.ResumeLayout(false);
        }
    }
}
