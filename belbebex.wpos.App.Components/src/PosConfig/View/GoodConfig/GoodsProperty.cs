using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    /// <summary>
    /// Shows the properties of the Goods the caller puts in Tag (read only), closed with its button.
    /// </summary>
    public class GoodsProperty : MetroFramework.Forms.MetroForm
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel();

        public GoodsProperty()
        {
            Text = "商品属性";
            Size = new Size(460, 560);
            StartPosition = FormStartPosition.CenterParent;
            _table.Dock = DockStyle.Fill;
            _table.ColumnCount = 2;
            _table.AutoScroll = true;
            var btnClose = new MetroFramework.Controls.MetroButton { Text = "关闭", Dock = DockStyle.Bottom, Height = 40 };
            btnClose.Click += (s, e) => Close();
            Controls.Add(_table);
            Controls.Add(btnClose);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var goods = Tag as Goods;
            if (goods == null) return;
            var bc = new PosConfigBC();
            var cat = bc.GetCategoryById(goods.catid);
            var unit = bc.GetGoodsUnitById(goods.goodsunitid);
            Add("商品名称", goods.goodsname);
            Add("商品编码", goods.goodscode);
            Add("条码", goods.barcode);
            Add("助记码", goods.mnemonic);
            Add("类别", cat == null ? "" : cat.catname);
            Add("单位", unit == null ? goods.goodsunitname : unit.goodsunitname);
            Add("售价", goods.saleprice.ToString("0.00"));
            Add("会员价1", goods.memprice.ToString("0.00"));
            Add("会员价2", goods.memprice2.ToString("0.00"));
            Add("外卖价", goods.takeoutprice.ToString("0.00"));
            Add("启用", YesNo(goods.goodsstatus == 0));
            Add("允许折扣", YesNo(goods.isdsc == true));
            Add("管理库存", YesNo(goods.isstore == true));
            Add("称重商品", YesNo(goods.toweigh != 0));
            Add("时价商品", YesNo(goods.ischangeprice));
            Add("允许外卖", YesNo(goods.istakeout));
            Add("推荐", YesNo(goods.ishotgood));
            Add("新品", YesNo(goods.isnewgood));
            Add("打印标价签", YesNo(goods.ispricetag == true));
            Add("备注", goods.memo);
        }

        private static string YesNo(bool b)
        {
            return b ? "是" : "否";
        }

        private void Add(string name, string value)
        {
            _table.Controls.Add(new MetroFramework.Controls.MetroLabel { Text = name + "：", AutoSize = true });
            _table.Controls.Add(new MetroFramework.Controls.MetroLabel { Text = value ?? "", AutoSize = true });
        }
    }
}
