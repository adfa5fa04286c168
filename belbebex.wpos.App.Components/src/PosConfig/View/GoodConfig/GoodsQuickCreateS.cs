/*
 * Lets an operator create a product for a given barcode and save it straight to the backend. The
 * caller constructs the form with the main controller and then calls SetInit with the barcode,
 * which fills the category and unit lists and resets the option flags. The four price and name
 * fields are checked in order on Save, or on Enter, stopping at the first failure with a modal
 * message. A valid product is posted on a worker thread; the reply is handled back on the UI
 * thread. On success the operator may reload goods, menu and menu-goods data and refresh the main
 * screen before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    public partial class GoodsQuickCreateS : MetroForm
    {
        /// <summary>
        /// Option flags flipped by the parameter buttons, copied onto the new product on save, and
        /// all reset to false by SetInit.
        /// </summary>
        private bool _isdsc;
        private bool _isprint;
        private bool _isstore;
        private bool _isweight;
        /// <summary>
        /// Nothing in this class sets _isInUse to true, so goodsstatus is always sent as 0.
        /// </summary>
        private bool _isInUse;
        private bool _isChangePrice;
        /// <summary>
        /// Acts only as a marker that SetInit has run: the save handler does nothing while it is
        /// null, and builds a fresh Goods instead of filling this one.
        /// </summary>
        private Goods _goods;
        private PosConfigBC _posConfigBc;
        private List<Category> _categories;
        /// <summary>
        /// Kept so that, after a successful save and a local data reload, the main screen can be
        /// refreshed.
        /// </summary>
        private FrmMainController _frmMainController;

        /// <summary>
        /// SetInit must be called before the form is shown; until then _goods is null and Save does
        /// nothing.
        /// </summary>
        public GoodsQuickCreateS(FrmMainController frmMainController)
        {
            InitializeComponent();
            this._frmMainController = frmMainController;
        }

        public void SetInit(string barCode)
        {
            _posConfigBc = new PosConfigBC();
            // When there are no categories, catName gets no data source, and saving later stops at
            // the category check.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories != null &&
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Count > 0)
            {
                _categories = new List<Category>();
                foreach (Category category in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories)
                {
                    // Top-level categories that have children are filtered out here, so only
                    // categories that pass CheckGoodsCatIsLegal can be chosen.
                    if (CheckGoodsCatIsLegal(category))
                    {
                        _categories.Add(category);
                    }
                }
                catName.DataSource = _categories;
                catName.DisplayMember = "catname";
            }
            ComboBoxUnit.DataSource = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits;
            ComboBoxUnit.ValueMember = "goodsunitname";

            // The barcode comes only from the caller; barCodeText is a disabled label, so the
            // operator cannot edit it.
            barCodeText.Text = barCode;

            _isdsc = false;
            _isprint = false;
            _isstore = false;
            _isweight = false;
            _isInUse = false;
            _isChangePrice = false;
            _goods = new Goods();
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order and each failure shows one message and returns, so the
            // operator sees only the first problem.
            if (null != _goods)
            {
                Goods goods = new Goods();
                //验证数据
                if (string.IsNullOrEmpty(this.barCodeText.Text))
                {
                    ShowMessage("请输入商品条码");
                    return;
                }
                // A 13-character barcode passes; a 14-character one is rejected.
                if (barCodeText.Text.Length > 13)
                {
                    ShowMessage("商品条码字数超限");
                    return;
                }
                if (string.IsNullOrEmpty(this.goodsName.Text))
                {
                    ShowMessage("请输入商品名称");
                    return;
                }
                // A 20-character name passes; a 21-character name is rejected.
                if (goodsName.Text.Length > 20)
                {
                    ShowMessage("商品名称字数超限");
                    return;
                }
                if (ComboBoxUnit.SelectedItem == null)
                {
                    ShowMessage("请选择单位");
                    return;
                }
                if (string.IsNullOrEmpty(this.price.Text))
                {
                    ShowMessage("请输入售价");
                    return;
                }
                if (string.IsNullOrEmpty(this.memprice.Text))
                {
                    ShowMessage("请输入会员价");
                    return;
                }

                // An empty purchase price is written back into the box as "0" before parsing, so
                // it never fails the format check.
                if (string .IsNullOrEmpty(this.takeOutprice.Text))
                {
                    this.takeOutprice .Text = "0";
                }
                 
                try
                {
                    // Convert.ToDecimal parses with the current culture; text such as "abc"
                    // throws, and this is reported as a format error.
                    goods.saleprice = Convert.ToDecimal(this.price.Text);
                }
                catch (Exception exception)
                {
                    ShowMessage("请输入正确格式的价格");
                    return;
                }

                // The limit is inclusive: 9999 is accepted and 9999.01 is rejected. The same limit
                // applies to the member and purchase prices.
                if (goods.saleprice > 9999)
                {
                    ShowMessage("价格超限，请重新输入");
                    return;
                }

                try
                {
                    goods.memprice = Convert.ToDecimal(this.memprice.Text);
                }
                catch (Exception exception)
                {
                    ShowMessage("请输入正确格式的会员价");
                    return;
                }

                if (goods.memprice > 9999)
                {
                    ShowMessage("会员价超限，请重新输入");
                    return;
                }

                 try
                {
                    goods.takeoutprice  = Convert.ToDecimal(this.takeOutprice.Text);
                }
                catch (Exception exception)
                {
                    ShowMessage("请输入正确格式的进价");
                    return;
                }

                if (goods.takeoutprice > 9999)
                {
                    ShowMessage("进价超限，请重新输入");
                    return;
                }

                object catItem = catName.SelectedItem;
                Category category = catItem as Category;
                if (category == null)
                {
                    ShowMessage("请选择分类");
                    return;
                }
                object unitItem = ComboBoxUnit.SelectedItem;
                GoodsUnit unit = unitItem as GoodsUnit;
                if (unit == null)
                {
                    ShowMessage("请选择单位");
                    return;
                }
                if (null != unit)
                {
                    goods.catid = category.id;
                    goods.barcode = barCodeText.Text;
                    goods.goodsname = goodsName.Text;
                    goods.goodsunitid = unit.id;
                    // The mnemonic is built from the validated, non-empty name, one piece per
                    // character.
                    goods.mnemonic = GetMnemonic(goodsName.Text);
                    goods.isdsc = _isdsc;
                    goods.ispricetag = _isprint;
                    goods.isstore = _isstore;
                    // toweigh and goodsstatus are sent as 1 or 0 rather than as bools.
                    goods.toweigh = _isweight ? 1 : 0;
                    goods.goodsstatus = _isInUse ? 1 : 0;
                    goods.ischangeprice = _isChangePrice;
                    goods.parentid = 0;

                    // Disabling both buttons also blocks Enter and Esc in
                    // GoodsQuickCreateS_KeyDown, so a second save cannot start while the first is
                    // in flight. The buttons are not re-enabled, because every branch below closes
                    // the form by setting DialogResult.
                    metroButton1.Enabled = false;
                    metroButton2.Enabled = false;
                    metroButton1.Text = "保存中";
                    // The network call runs off the UI thread so the form stays responsive. All
                    // control and dialog access afterwards goes through Invoke.
                    new Thread(() =>
                    {
                        //请求后台接口 实时添加商品
                        string goodsJson = PosApi.SaveGoods(goods);
                        JObject value = PosApi.JsonToJobject(goodsJson);
                        this.Invoke((ThreadStart)(() =>
                        {
                        // Only a "result" field equal to "SUCCESS" counts as success; any other
                        // value takes the failure branch, which logs the "error" field.
                        if ("SUCCESS".Equals((string) value["result"]))
                        {
                            //提示操作员是否进行本地数据库更新 
                            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                            // Bussiness "1" selects the dish wording for the prompt; any other
                            // value selects the goods wording.
                            if (CurrUserLogin.Bussiness == "1")
                            {
                                frmConfirmDialog.SetInit("已在后台添加新菜品成功，您是否需要更新本地数据库显示菜品？");
                            }
                            else
                            {
                                frmConfirmDialog.SetInit("已在后台添加新商品成功，您是否需要更新本地数据库显示商品？");
                            }
                           
                            // Choosing OK reloads the Goods, Menu and MenuGoods data, commits it,
                            // re-reads the cached options and refreshes the main screen. Only then
                            // is the form closed with OK.
                            if (DialogResult.OK == frmConfirmDialog.ShowDialog())
                            {
                                this.Invoke((ThreadStart)(() =>
                                                              {
                                                                    DowloadBaseDate.GetNewData("Goods", false);
                                                                    DowloadBaseDate.GetNewData("Menu", false);
                                                                    DowloadBaseDate.GetNewData("MenuGoods", false);
                                                                    DowloadBaseDate.CommitData();
                                                                    // ReadAllOpt is recreated if it is missing, so that
                                                                    // InitParam and the later refresh have an instance
                                                                    // to fill.
                                                                    if (CurrUserLogin.CurrReadAllOpt == null)
                                                                    {
                                                                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                                                                    }
                                                                    ReadAllOpt.InitParam();
                                                                    _frmMainController.RefeshAllDate();
                                                                    DialogResult = DialogResult.OK;
                                                              }));
                            }
                            else
                            {
                                if (CurrUserLogin.Bussiness == "1")
                                {
                                    WXLog.Info("已在新后台添加新菜品成功，操作员取消本地数据显示。");
                                }
                                else
                                {
                                    WXLog.Info("已在新后台添加新商品成功，操作员取消本地数据显示。");
                                }
                                
                                // Declining the reload still closes the form, with Cancel, even
                                // though the backend already holds the new product.
                                DialogResult = DialogResult.Cancel;
                            }
                        }
                        else
                        {
                            if (CurrUserLogin.Bussiness == "1")
                            {
                                 WXLog.Info("在新后台添加新菜品失败，原因：" + (string) value["error"]);
                                string text = "网络较差，添加本地菜品失败，请刷新查看。";
                                FrmConfirmDialog frmConfirmDialogKu = new FrmConfirmDialog();
                                frmConfirmDialogKu.SetInit(text, false);
                                frmConfirmDialogKu.ShowDialog();
                            }
                            else
                            {
                                 WXLog.Info("在新后台添加新商品失败，原因：" + (string) value["error"]);
                                string text = "网络较差，添加本地商品失败，请刷新查看。";
                                FrmConfirmDialog frmConfirmDialogKu = new FrmConfirmDialog();
                                frmConfirmDialogKu.SetInit(text, false);
                                frmConfirmDialogKu.ShowDialog();
                            }
                           
                            // A failed save closes the form with Cancel after the message, so a
                            // retry means reopening it.
                            DialogResult = DialogResult.Cancel;
                        }
                        }));
                    }).Start();
                }
            }
        }

        /// <summary>
        /// 根据商品名称返回助记符
        /// </summary>
        /// <param name="sPackageName"></param>
        /// <returns></returns>
        private string GetMnemonic(string sPackageName)
        {
            // pinyinStr starts as null, and C# string concatenation treats null as empty. An empty
            // input therefore returns null, while "ab" returns the two single-character results
            // joined together.
            string pinyinStr = null;
            for (int i = 0; i < sPackageName.Length; i++)
            {
                pinyinStr += GetFirstWorld.GetOneIndex(sPackageName.Substring(i, 1));
            }
            return pinyinStr;
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 只能是叶子档口才能新增商品
        /// </summary>
        /// <param name="NewCat"></param>
        /// <returns></returns>
        private bool CheckGoodsCatIsLegal(Category NewCat)
        {
            // Any category with a parent is accepted. A top-level category (parentid -1) is
            // accepted only if no category lists its id as parentid: for example, a top-level id 5
            // with a child whose parentid is 5 is rejected.
            if (NewCat.parentid != -1)
                return true;
            var childCat =
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == NewCat.id).FirstOrDefault();
            if (childCat == null)
                return true;
            return false;
        }

        /// <summary>
        /// Every edit to the sale price overwrites the member price, so typing "12" leaves memprice
        /// at "12". A member price entered by hand survives only until the sale price changes
        /// again.
        /// </summary>
        private void metroTextBox3_TextChanged(object sender, EventArgs e)
        {
            memprice.Text = price.Text;
        }

        /// <summary>
        /// Each toggle handler flips its flag and switches the button between the neutral gray and
        /// the highlight colour the designer gives the Save button, so the colour always shows the
        /// flag's state.
        /// </summary>
        private void BtnisDsc_Click(object sender, EventArgs e)
        {
            if (_isdsc)
            {
                BtnisDsc.BackColor = Color.FromArgb(238, 238, 238);
                BtnisDsc.ForeColor = Color.Black;
                _isdsc = false;
            }
            else
            {
                BtnisDsc.BackColor = Color.FromArgb(235, 128, 4);
                BtnisDsc.ForeColor = Color.White;
                _isdsc = true;
            }
        }

        private void Btnisprint_Click(object sender, EventArgs e)
        {
            if (_isprint)
            {
                Btnisprint.BackColor = Color.FromArgb(238, 238, 238);
                Btnisprint.ForeColor = Color.Black;
                _isprint = false;
            }
            else
            {
                Btnisprint.BackColor = Color.FromArgb(235, 128, 4);
                Btnisprint.ForeColor = Color.White;
                _isprint = true;
            }
        }

        private void BtnisWeight_Click(object sender, EventArgs e)
        {
            if (_isweight)
            {
                BtnisWeight.BackColor = Color.FromArgb(238, 238, 238);
                BtnisWeight.ForeColor = Color.Black;
                _isweight = false;
            }
            else
            {
                BtnisWeight.BackColor = Color.FromArgb(235, 128, 4);
                BtnisWeight.ForeColor = Color.White;
                _isweight = true;
            }
        }

        private void btnIsStore_Click(object sender, EventArgs e)
        {
            if (_isstore)
            {
                btnIsStore.BackColor = Color.FromArgb(238, 238, 238);
                btnIsStore.ForeColor = Color.Black;
                _isstore = false;
            }
            else
            {
                btnIsStore.BackColor = Color.FromArgb(235, 128, 4);
                btnIsStore.ForeColor = Color.White;
                _isstore = true;
            }
        }

        /// <summary>
        /// Shows the text in a modal confirm dialog, passing false to SetInit, and blocks until the
        /// operator dismisses it.
        /// </summary>
        private void ShowMessage(string text)
        {
            string str = text;
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit(str, false);
            frmConfirmDialog.ShowDialog();
        }

        private void btnIsChangePrice_Click(object sender, EventArgs e)
        {
            if (_isChangePrice)
            {
                btnIsChangePrice.BackColor = Color.FromArgb(238, 238, 238);
                btnIsChangePrice.ForeColor = Color.Black;
                _isChangePrice = false;
            }
            else
            {
                btnIsChangePrice.BackColor = Color.FromArgb(235, 128, 4);
                btnIsChangePrice.ForeColor = Color.White;
                _isChangePrice = true;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while a text box
        /// has focus. Enter runs the same checks and save as the Save button. Like the buttons, neither
        /// key acts while a save is running, so the form stays open until the save's result is shown.
        /// </summary>
        private void GoodsQuickCreateS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && metroButton2.Enabled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            if (e.KeyCode == Keys.Enter && metroButton1.Enabled)
            {
                this.metroButton1_Click(this, EventArgs.Empty);
            }
        }
    }
}
