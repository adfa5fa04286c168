/*
 * Lets the user pick a source goods item and a result goods item, each with a quantity, then posts
 * a package-in (sign 0) or package-out request. SetInit must run before any lookup, because it
 * creates the inventory object that barcode lookups use and sets the 打/拆 prefix used in every
 * message. Goods are resolved either by a barcode typed into a text box (on Enter or Leave) or
 * through the GoodsChoose dialog. Each path rejects using the same id on both sides and locks the
 * box read-only once resolved. Saving validates the input, parses the quantities into fields and
 * runs Upload on a worker thread, which returns to the UI thread through Invoke.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using MetroFramework;

namespace belbebex.wpos.App.POS.PosInventory
{
    public partial class DabaoChaiBao : MetroForm
    {
        private int _sign;//打包:0  拆包:1
        /// <summary>
        /// Created in SetInit and null until then; GetGoodsByBarCode calls through it.
        /// </summary>
        private belbebex.wpos.App.Components.PosInventory.InventoryBc _inventoryBc;
        private belbebex.wpos.App.DAL.CSPos.Goods _beforeGoods;//打包商品
        private belbebex.wpos.App.DAL.CSPos.Goods _afterGoods;//打包后商品
        /// <summary>
        /// Filled by TryParse in the save handler and read by Upload on the worker thread, so both
        /// must be set before the thread starts.
        /// </summary>
        private decimal _beforeNum;//打包数量
        private decimal _afterNum;//打包后数量
        /// <summary>
        /// Either "打" or "拆". Every message joins it with "包…"; for example "拆" + "包商品不能为空" shows
        /// "拆包商品不能为空".
        /// </summary>
        private string _status;

        public DabaoChaiBao()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only sign 1 relabels the form for unpacking; any other value keeps the designer's
        /// packing labels and the "打" prefix.
        /// </summary>
        public void SetInit(int sign)
        {
            btnBeforeGoods.IsShowBorder = true;
            btnAfterGoods.IsShowBorder = true;
            _inventoryBc = new belbebex.wpos.App.Components.PosInventory.InventoryBc();
            _sign = sign;
            if (sign == 1)
            {
                this.Text = "商品拆包";
                metroLabel1.Text = "拆包商品：";
                metroLabel4.Text = "拆包数量：";
                metroLabel2.Text = "拆包后商品：";
                metroLabel3.Text = "拆包后数量：";
                metroLabel5.Text = "例：将1箱啤酒拆包为12瓶啤酒，拆包商品选择啤酒（箱），拆包数量1；拆包后商品选择啤酒（瓶），拆包后数量录入12。";
                _status = "拆";
            }
            else
            {
                _status = "打";
            }
        }

        #region 获取打包商品

        /// <summary>
        /// Enter with a non-empty box triggers a barcode lookup, whether or not a goods item has
        /// already been resolved.
        /// </summary>
        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(metroTextBox1.Text) && e.KeyCode == Keys.Enter)
            {
                GetBeforeGoods();
            }
        }

        /// <summary>
        /// The null check stops tabbing away after a successful lookup from querying again, since
        /// the box then holds the goods name rather than a barcode.
        /// </summary>
        private void metroTextBox1_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(metroTextBox1.Text)&&_beforeGoods==null)
                GetBeforeGoods();
        }

        /// <summary>
        /// Looks up the trimmed barcode. A match whose id equals the result goods item, or no match
        /// at all, shows a message and clears the box but leaves _beforeGoods as it was. On
        /// success, the box shows the name and becomes read-only so the barcode can't be retyped.
        /// </summary>
        private void GetBeforeGoods()
        {
            DAL.CSPos.Goods goods = GetGoodsByBarCode(metroTextBox1.Text.Trim());
            if (goods != null)
            {
                if (_afterGoods != null && _afterGoods.id == goods.id)
                {
                    string msg = _status + "包商品不能与" + _status + "包后商品相同";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(msg, false);
                    frm.ShowDialog();
                    metroTextBox1.Text = "";
                    return;
                }
                _beforeGoods = goods;
                metroTextBox1.Text = goods.goodsname;
                metroTextBox1.ReadOnly = true;
            }
            else
            {
                string msg = "未查找到" + _status + "包商品";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                metroTextBox1.Text = "";
            }
        }

        #endregion

        #region 获取打包后商品

        private void metroTextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(metroTextBox2.Text) && e.KeyCode == Keys.Enter)
            {
                GetAfterGoods();
            }
        }

        private void metroTextBox2_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(metroTextBox2.Text) && _afterGoods == null)
                GetAfterGoods();
        }

        /// <summary>
        /// Mirror of GetBeforeGoods for the result side, checking the id against _beforeGoods
        /// instead.
        /// </summary>
        private void GetAfterGoods()
        {
            DAL.CSPos.Goods goods = GetGoodsByBarCode(metroTextBox2.Text.Trim());
            if (goods != null)
            {
                if (_beforeGoods != null && goods.id == _beforeGoods.id)
                {
                    string msg = _status+"包后商品不能与" + _status + "包商品相同";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(msg, false);
                    frm.ShowDialog();
                    metroTextBox2.Text = "";
                    return;
                }
                _afterGoods = goods;
                metroTextBox2.Text = goods.goodsname;
                metroTextBox2.ReadOnly = true;
            }
            else
            {
                string msg = "未查找到" + _status + "包后商品";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                metroTextBox2.Text = "";
            }
        }

        #endregion
        /// <summary>
        /// Delegates to _inventoryBc, so calling this before SetInit throws a
        /// NullReferenceException.
        /// </summary>
        public DAL.CSPos.Goods GetGoodsByBarCode(string barcode)
        {
            return _inventoryBc.GetGoodsByBarCode(barcode);
        }

        #region 搜索打包商品

        /// <summary>
        /// The chooser hands back its selection through Tag. Cancel leaves everything unchanged. OK
        /// with a Tag that isn't a Goods clears the box silently but keeps any goods item already
        /// chosen, and keeps its read-only state.
        /// </summary>
        private void btnBeforeGoods_Click(object sender, EventArgs e)
        {
            GoodsChoose frm = new GoodsChoose();
            frm.Setpostion();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                DAL.CSPos.Goods g = frm.Tag as DAL.CSPos.Goods;
                if (g != null)
                {
                    if (_afterGoods != null && _afterGoods.id == g.id)
                    {
                        string msg = _status + "包商品不能与" + _status + "包后商品相同";
                        FrmConfirmDialog frm1 = new FrmConfirmDialog();
                        frm1.SetInit(msg, false);
                        frm1.ShowDialog();
                        metroTextBox1.Text = "";
                        return;
                    }
                    _beforeGoods = g;
                    metroTextBox1.Text = g.goodsname;
                    metroTextBox1.ReadOnly = true;
                }
                else
                {
                    metroTextBox1.Text = "";
                }
            }
        }

        #endregion

        #region 搜索打包后商品

        /// <summary>
        /// Same flow as the source-side chooser, except that OK without a Goods in Tag shows a
        /// not-found message before clearing the box.
        /// </summary>
        private void btnAfterGoods_Click(object sender, EventArgs e)
        {
            GoodsChoose frm = new GoodsChoose();
            frm.Setpostion();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                DAL.CSPos.Goods g = frm.Tag as DAL.CSPos.Goods;
                if (g != null)
                {
                    if (_beforeGoods != null && g.id == _beforeGoods.id)
                    {
                        string msg = _status + "包后商品不能与" + _status + "包商品相同";
                        FrmConfirmDialog frm1 = new FrmConfirmDialog();
                        frm1.SetInit(msg, false);
                        frm1.ShowDialog();
                        metroTextBox2.Text = "";
                        return;
                    }
                    _afterGoods = g;
                    metroTextBox2.Text = g.goodsname;
                    metroTextBox2.ReadOnly = true;
                }
                else
                {
                    string msg = "未查询到对应的商品";
                    FrmConfirmDialog frm1 = new FrmConfirmDialog();
                    frm1.SetInit(msg, false);
                    frm1.ShowDialog();
                    metroTextBox2.Text = "";
                }
            }
        }

        #endregion

        #region 取消
        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 保存
        /// <summary>
        /// Checks run in a fixed order (goods, empty quantities, then parsing), and only the first
        /// failure is reported. For example, BeforeNum "12" and AfterNum "1" parse to 12 and 1.
        /// Zero or negative numbers pass these checks and are sent as parsed.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            if (_beforeGoods == null)
            {
                string msg = _status + "包商品不能为空";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            if (_afterGoods == null)
            {
                string msg = _status + "包后商品不能为空";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(BeforeNum.Text))
            {
                string msg = _status + "包商品数量不能为空";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(AfterNum.Text))
            {
                string msg = _status + "包后商品数量不能为空";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            if (!decimal.TryParse(BeforeNum.Text, out _beforeNum))
            {
                string msg = _status + "包商品数量输入不正确";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            if (!decimal.TryParse(AfterNum.Text, out _afterNum))
            {
                string msg = _status + "包后商品数量输入不正确";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();
                return;
            }
            // Disabling both buttons before the thread starts makes the Escape and Enter
            // shortcuts, which test Enabled, unable to close the form or resubmit during the
            // upload.
            metroButton2.Enabled = false;
            metroButton1.Text = "上传中。。。";
            metroButton1.Enabled = false;
            System.Threading.Thread td = new System.Threading.Thread(Upload);
            td.Start();

        }

        /// <summary>
        /// Runs on the worker thread, so every control access goes through Invoke. Only the API
        /// call itself runs off the UI thread.
        /// </summary>
        private void Upload()
        {
            Invoke(new System.Threading.ThreadStart(() =>
            {
                metroButton2.Enabled = false;
                metroButton1.Text = "上传中。。。";
                metroButton1.Enabled = false;
            }));
            string json="";

            // Sign 0 calls the package-in endpoint; any other value calls package-out. Both
            // receive the source id and quantity first, then the result id and quantity.
            if (_sign == 0)
            {//打包
                json = PosApi.GoodsPackageIn(_beforeGoods.id, _beforeNum, _afterGoods.id, _afterNum);
            }else{//拆包
                json = PosApi.GoodsPackageOut(_beforeGoods.id, _beforeNum, _afterGoods.id, _afterNum);
            }
            Invoke(new System.Threading.ThreadStart(() =>
            {
                
                // Success needs a non-empty response whose "result" field equals "SUCCESS".
                // Setting DialogResult then ends the form when it is shown modally.
                var jobj = PosApi.JsonToJobject(json);
                if (!string.IsNullOrEmpty(json) && "SUCCESS".Equals((string)jobj["result"]))
                {   
                    DialogResult = DialogResult.OK;
                    return;
                } 
                    // On failure, the response's "error" text is shown and both buttons are
                    // re-enabled; the save button's label becomes "确定" rather than the designer's
                    // "保存".
                    var text = (string)jobj["error"];
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(text, false);
                    frm.ShowDialog();
                    metroButton2.Enabled = true;
                    metroButton1.Text = "确定";
                    metroButton1.Enabled = true;
            }));
        }
        #endregion

        /// <summary>
        /// The designer sets KeyPreview, so this handler also sees keys pressed inside the text
        /// boxes. Enter in a barcode box can therefore both trigger a lookup and attempt a save.
        /// </summary>
        private void DabaoChaiBao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && metroButton2.Enabled)
            {
                Close();
            }
            if (e.KeyCode == Keys.Enter && metroButton1.Enabled)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }

       
    }
}
