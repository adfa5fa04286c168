/*
 * Creates or updates one goods record. The constructor only records the mode, and SetInit must run
 * after the caller has put either a Goods (update) or a category id (create) in Tag. SetInit fills
 * the text boxes, the flag fields and the toggle-button colours from that input. Each toggle click
 * flips one private bool and repaints its button. The save handler validates the boxes, builds a
 * fresh Goods from them and the flags, joins the chosen spec ids, and calls PosApi on a background
 * thread. It then returns to the UI thread to put the returned Goods or error text in Tag and set
 * DialogResult.
 */
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows;
using Application = System.Windows.Forms.Application;
using belbebex.wpos.App.Components.PosConfig.Controller;
using System.Media;


namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    public partial class GoodsCreateOrUpdate : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// SetInit and the save handler only test for 1, so any other value takes the create path
        /// and its API call.
        /// </summary>
        private int _sign; //1.修改 0.新增
        
        /// <summary>
        /// Category id of the goods: taken from the edited goods in update mode, or from Tag in
        /// create mode. It feeds the category label and the saved catid.
        /// </summary>
        private int _smallId;  //小类ID
        /// <summary>
        /// Each flag mirrors one toggle button: true is drawn orange (235,128,4) with white text,
        /// false grey (238,238,238) with black text. Save copies these flags, not the button
        /// colours, into the goods.
        /// </summary>
        private bool _isdsc = false;
        private bool _isstore = false;
        private bool _isweight = false;
        private bool _isInUse = false;
        private bool _isTakeOut = false;
        private bool _isPrint = false;

        private bool _isRecommend = false;
        private bool _isCurrPrice = false;
        private bool _isNew = false;
        
        /// <summary>
        /// In update mode this is the goods passed in Tag; in create mode it is a blank Goods. Save
        /// builds a separate Goods and reads only id and memprice2 from this one. While it is null,
        /// the save handler does nothing.
        /// </summary>
        private Goods _goods;

        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Created in SetInit; its _chooseGoodsSpecs list supplies the spec ids joined at save, so
        /// SetInit must run before any save.
        /// </summary>
        belbebex.wpos.App.Components.PosConfig.Controller.AddGoodsSpecConfigController specConfigController;
        /// <summary>
        /// Holds comma-separated spec ids sent to the API. If no spec is chosen it keeps its
        /// previous value, which is null until first set. After a successful save it is replaced
        /// with the ids taken from the response.
        /// </summary>
        public string sSpecs; //规格

        /// <summary>
        /// Loading is left to SetInit, so the caller can set Tag in between.
        /// </summary>
        public GoodsCreateOrUpdate(int sign)
        {
            InitializeComponent();
            this._sign = sign;

            // For business type "5", the name label shows the login's business remark followed by
            // a full-width colon.
            if (PosTrade.CurrUserLogin.Bussiness == "5")
            {
                metroLabel1.Text = PosTrade.CurrUserLogin.CurrReadAllOpt.BussinessRemark + "：";
            }
        }

        /// <summary>
        /// Must be called once after Tag is set and before the form is shown. It creates the config
        /// service and spec controller that save depends on.
        /// </summary>
        public void SetInit()
        {
            _smallId = 0; //_smallId 初始化小类ID
          
            this._posConfigBc = new PosConfigBC();
            // The unit combo is bound to the login's unit list, so SelectedItem must be an object
            // from that same list.
            this.cobUnit.DataSource = PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits;
            this.cobUnit.ValueMember = "goodsunitname";

            if (this._sign == 1)
            {
                this.Text = "商品—修改";
                // If Tag is not a Goods, nothing is loaded and _goods stays null, so Save silently
                // does nothing.
                Goods goods = this.Tag as Goods;
                if (goods != null)
                {
                    this._goods = goods;
                    this._smallId = this._goods.catid;
                    // The unit found by id is matched back to the bound list by id, because the
                    // looked-up object may not be the same instance the combo holds.
                    GoodsUnit goodsUnit = this._posConfigBc.GetGoodsUnitById(this._goods.goodsunitid);
                    if (goodsUnit != null)
                    {
                        cobUnit.SelectedItem = PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Find(u => u.id == goodsUnit.id);
                    }
                    // Setting the name fires tbGoodsName_TextChanged, which regenerates the
                    // mnemonic. The next line overwrites that result with the stored mnemonic.
                    this.tbGoodsName.Text = this._goods.goodsname;
                    tbMnemonic.Text = _goods.mnemonic;
                    // Prices are shown to two decimals, e.g. 12.5 becomes "12.50". Setting the
                    // sale price copies it into member price 1 through tbPrice_TextChanged. So
                    // member price 1 must be set after the sale price, or the stored member price
                    // would be lost.
                    tbPrice.Text = _goods.saleprice.ToString("0.00");
                    tbMemprice1.Text = _goods.memprice.ToString("0.00");
                    tbMemprice2.Text = _goods.memprice2.ToString("0.00");
                    tbTakeOutprice.Text = _goods.takeoutprice.ToString("0.00");
                    #region 基本设置
                    // Each block below sets one flag from the goods and paints its button to
                    // match.
                    if (Convert.ToBoolean(this._goods.isdsc))
                    {
                        BtnisDsc.BackColor = Color.FromArgb(235, 128, 4);
                        BtnisDsc.ForeColor = Color.White;
                        this._isdsc = true;
                    }
                    else
                    {
                        BtnisDsc.BackColor = Color.FromArgb(238, 238, 238);
                        BtnisDsc.ForeColor = Color.Black;
                        this._isdsc = false;
                    }
                    if (Convert.ToBoolean(this._goods.isstore))
                    {
                        btnIsStore.BackColor = Color.FromArgb(235, 128, 4);
                        btnIsStore.ForeColor = Color.White;
                        this._isstore = true;
                    }
                    else
                    {
                        btnIsStore.BackColor = Color.FromArgb(238, 238, 238);
                        btnIsStore.ForeColor = Color.Black;
                        this._isstore = false;
                    }
                    // A toweigh of 0 means not weighed; any other value turns the weighing flag
                    // on.
                    if (this._goods.toweigh == 0)
                    {
                        BtnisWeight.BackColor = Color.FromArgb(238, 238, 238);
                        BtnisWeight.ForeColor = Color.Black;
                        this._isweight = false;
                    }
                    else
                    {
                        BtnisWeight.BackColor = Color.FromArgb(235, 128, 4);
                        BtnisWeight.ForeColor = Color.White;
                        this._isweight = true;
                    }

                    if (_goods.ischangeprice)
                    {
                        btnIsCurrPrice.BackColor = Color.FromArgb(235, 128, 4);
                        btnIsCurrPrice.ForeColor = Color.White;
                        this._isCurrPrice = true;
                    }
                    else
                    {
                        btnIsCurrPrice.BackColor = Color.FromArgb(238, 238, 238);
                        btnIsCurrPrice.ForeColor = Color.Black;
                        this._isCurrPrice = false;
                    }

                    if (_goods.istakeout)
                    {
                        BtnisTakeOut.BackColor = Color.FromArgb(235, 128, 4);
                        BtnisTakeOut.ForeColor = Color.White;
                        this._isTakeOut = true;
                    }
                    else
                    {
                        BtnisTakeOut.BackColor = Color.FromArgb(238, 238, 238);
                        BtnisTakeOut.ForeColor = Color.Black;
                        this._isTakeOut = false;
                    }
                    #endregion 基本设置

                    // Status 0 means in use and shows the 开 switch image; any other status turns
                    // the flag off and shows 关.
                    if (Convert.ToInt32(this._goods.goodsstatus) == 0)
                    {
                        this._isInUse = true;
                        this.ckIsInUse.BackgroundImage = Components.Properties.Resources.开;
                    }
                    else
                    {
                        this._isInUse = false;
                        this.ckIsInUse.BackgroundImage = Components.Properties.Resources.关;
                    }

                    if (this._goods.ishotgood == true)
                    {
                        btnIsRecommend.BackColor = Color.FromArgb(235, 128, 4);
                        btnIsRecommend.ForeColor = Color.White;
                        this._isRecommend = true;
                    }
                    else
                    {
                        btnIsRecommend.BackColor = Color.FromArgb(238, 238, 238);
                        btnIsRecommend.ForeColor = Color.Black;
                        this._isRecommend = false;
                    }

                    if (this._goods.isnewgood == true)
                    {
                        btnIsNew.BackColor = Color.FromArgb(235, 128, 4);
                        btnIsNew.ForeColor = Color.White;
                        this._isNew = true;
                    }
                    else
                    {
                        btnIsNew.BackColor = Color.FromArgb(238, 238, 238);
                        btnIsNew.ForeColor = Color.Black;
                        this._isNew = false;
                    }


                    if (Convert.ToBoolean(this._goods.ispricetag))
                    {
                        btnIsPrint.BackColor = Color.FromArgb(235, 128, 4);
                        btnIsPrint.ForeColor = Color.White;
                        this._isPrint = true;
                    }
                    else
                    {
                        btnIsPrint.BackColor = Color.FromArgb(238, 238, 238);
                        btnIsPrint.ForeColor = Color.Black;
                        this._isPrint = false;
                    }
                }
            }
            else //2.新增
            {
               
                // A new goods starts with discount, stock tracking and in-use on, and weighing and
                // take-out off. The flags not set here keep their field defaults of false.
                this._isdsc = true;
                this._isstore = true;
                this._isweight = false;
                this._isInUse = true;
                this._isTakeOut = false;
                this._goods = new Goods();
                // Tag carries the category id in create mode. Convert.ToInt32 turns a null Tag
                // into 0 and throws on a non-numeric string.
                this._smallId = Convert.ToInt32(this.Tag);
            }
            // Created after either branch has set _goods and _smallId, since the controller
            // receives this form.
            specConfigController = new AddGoodsSpecConfigController(this);
            // If no category matches _smallId, the category label stays empty.
            Category category = this._posConfigBc.GetCategoryById(this._smallId);
            if (category!= null)
            {
                this.catName.Text = category.catname;
            }

        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            //解决修改时"取消"功能无效的问题
            if (this._goods!=null)
            {
                // This check comes first because the unit fallback below reads element 0 of the
                // unit list.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Count()==0)
                {
                    ShowMessage("当前没有商品单位，请前往云后台进行商品单位设置！");
                    return;
                }
                Goods goods = new Goods();
                #region 校验
                // Checks run in order, and the first failure shows a message and leaves the form
                // open. The name may be at most 20 characters, e.g. 21 fails.
                if (string.IsNullOrEmpty(this.tbGoodsName.Text))
                {
                    ShowMessage("请输入商品名称");
                    return;
                }
                if (this.tbGoodsName.Text.Length > 20)
                {
                    ShowMessage("商品名称字数超限");
                    return;
                }
            
                // The mnemonic can be empty only when the name is empty or the user cleared it,
                // because the name handler fills it on every name change.
                if (string.IsNullOrEmpty(this.tbMnemonic.Text))
                {
                    ShowMessage("请选择商品助记码");
                    return;
                }
                if (string.IsNullOrEmpty(this.tbPrice.Text))
                {
                    ShowMessage("请输入售价");
                    return;
                }
            
                if (string.IsNullOrEmpty(this.tbMemprice1.Text))
                {
                    ShowMessage("请输入会员价");
                    return;
                }
                // An empty purchase-price box becomes "0" so the conversion below succeeds.
                if (string.IsNullOrEmpty(this.tbTakeOutprice.Text))
                {
                    this.tbTakeOutprice.Text = "0";
                };
           
                // Convert.ToDecimal parses with the current culture, and any parse failure shows
                // the format message. Each price is capped at 9999, e.g. 9999 passes and 9999.01
                // fails.
                try
                {
                    goods.saleprice = Convert.ToDecimal(this.tbPrice.Text);
                    
                }
                catch (Exception)
                {
                    ShowMessage("请输入正确格式的价格");
                    return;
                }
                if (goods.saleprice > 9999)
                {
                    ShowMessage("价格超限，请重新输入");
                    return;
                }
                try
                {
                    goods.memprice = Convert.ToDecimal(this.tbMemprice1.Text);
                }
                catch (Exception)
                {
                    ShowMessage("请输入正确格式的会员价1");
                    return;
                }
                if (goods.memprice > 9999)
                {
                    ShowMessage("会员价1超限，请重新输入");
                    return;
                }
                
                try
                {
                    goods.takeoutprice = Convert.ToDecimal(this.tbTakeOutprice.Text);
                }
                catch (Exception)
                {
                    ShowMessage("请输入正确格式的进价");
                    return;
                }
                if (goods.takeoutprice > 9999)
                {
                    ShowMessage("进价超限，请重新输入");
                    return;
                }
                #endregion 校验
                GoodsUnit goodsUnit = cobUnit.SelectedItem as GoodsUnit;
                #region load data

                goods.catid = this._smallId;
                // The barcode is given the same text as the name.
                goods.barcode = tbGoodsName.Text;
                goods.goodsname = tbGoodsName.Text;
                // The saved unit is the one chosen; with none chosen, the first unit in the login's list.
                goods.goodsunitid = goodsUnit != null ? goodsUnit.id : PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits[0].id;
                goods.mnemonic =tbMnemonic.Text;
                // Member price 2 has no visible box, so the goods keeps its own (0 for a new goods).
                goods.memprice2 = this._goods.memprice2;
                goods.isdsc = this._isdsc;
                goods.isstore = this._isstore;
                // Flags are stored as numbers where needed: weighing becomes 1 or 0, and in-use
                // becomes status 0 while off becomes status 1.
                goods.toweigh = this._isweight ? 1 : 0;
                goods.goodsstatus = this._isInUse ? 0 : 1;
                goods.istakeout = this._isTakeOut;
                goods.ispricetag = this._isPrint;
                goods.ischangeprice = this._isCurrPrice;
                goods.ishotgood = this._isRecommend;
                goods.isnewgood = this._isNew;
                #endregion 

                //新增修改进入接口，规格类别 传规格不为空时就传
                btnSave.Enabled = false;
                // Both buttons stay disabled until the form closes. The Enter key handler also
                // checks btnSave.Enabled, so a save in flight cannot be started again.
                btnCancel.Enabled = false;
                // Spec ids are joined with commas in list order, e.g. ids 3, 7 and 9 give "3,7,9".
                if (specConfigController._chooseGoodsSpecs.Count > 0)
                {
                    for (int j = 0; j < specConfigController._chooseGoodsSpecs.Count; j++)
                    {
                        if (j == 0)
                        {

                            sSpecs = specConfigController._chooseGoodsSpecs[j].id.ToString();
                        }
                        else
                        {
                            sSpecs = sSpecs + ","
                                                    + specConfigController._chooseGoodsSpecs[j].id;
                        }
                    }
                }
               
                // The button text shows progress while the request runs.
                if (_sign==1)
                { btnSave.Text = "修改中"; }
                else
                { btnSave.Text = "保存中"; }

                //针对修改或者保存商品进行接口访问
               new Thread(new ThreadStart(() =>
                        { 
                            // The API call runs off the UI thread so the form stays responsive. In
                            // update mode the new Goods takes the edited goods' id so the server
                            // updates that record.
                            string json="";            
                            if (_sign == 1)
                            {
                                goods.id = _goods.id;
                                json = PosApi.UpdateGoods(goods, sSpecs);
                            }
                            else
                            {
                                json = PosApi.SaveGoods(goods, sSpecs);
                            }

                            // Handling the result goes back through Invoke because it writes Tag
                            // and DialogResult, which belong to the UI thread.
                            this.Invoke(new ThreadStart(() =>
                                     {
                                       // A successful reply replaces Tag with the Goods built from
                                       // "data". Its goodsSpec string is then stripped of brackets
                                       // into sSpecs.
                                       JObject jb= PosApi.JsonToJobject(json);
                                       if ((bool)jb["isSuccess"])
                                       {
                                           this.Tag = DowloadBaseDate.JsonToGoods((JObject)jb["data"]);
                                           JObject recvbox = (JObject)jb["data"];
                                           string value = (string)recvbox["goodsSpec"];//数据库存的数据格式前后有时会拼接上类型特征符'[',']'
                                           sSpecs = GetsSpecId(value);//规格，获取[]符号中间的规格ID，用来修改商品信息的时候用'
                                           if (_sign == 0)
                                           {
                                               WXLog.Debug("成功新增商品信息");
                                           }
                                           else
                                           {
                                               WXLog.Debug("成功修改商品信息");
                                           }
                                           // Setting DialogResult closes a form shown with
                                           // ShowDialog and reports OK to the caller.
                                           DialogResult = DialogResult.OK;

                                       }
                                       else
                                       {
                                           // On failure Tag holds the error text and the result is
                                           // No. The buttons stay disabled because the form is
                                           // closing.
                                           this.Tag  = (string)jb["error"];//保存接口结果
                                       
                                           if (_sign == 0)
                                           {
                                               WXLog.Debug("添加商品信息失败，失败原因："+this.Tag);
                                           }
                                           else
                                           {
                                               WXLog.Debug("修改商品信息失败，失败原因：" + this.Tag);
                                           }
                                           DialogResult = DialogResult.No;
                                       }
                                     
                                      }));
                                              
                        })).Start();
             
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing and leaves Tag as SetInit received it.
            DialogResult = DialogResult.Cancel;
        }
     
        /// <summary>
        /// 是否允许折扣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnisDsc_Click(object sender, EventArgs e)
        {
            // Flips the discount flag and repaints the button to match the new state.
            if (this._isdsc)
            {
                BtnisDsc.BackColor = Color.FromArgb(238, 238, 238);
                BtnisDsc.ForeColor = Color.Black;
                this._isdsc = false;
            }
            else
            {
                BtnisDsc.BackColor = Color.FromArgb(235, 128, 4);
                BtnisDsc.ForeColor = Color.White;
                this._isdsc = true;
                
            }

        }

        /// <summary>
        /// Same toggle pattern for the weighing flag, saved as toweigh 1 or 0.
        /// </summary>
        private void BtnisWeight_Click(object sender, EventArgs e)
        {
            if (this._isweight)
            {
                BtnisWeight.BackColor = Color.FromArgb(238, 238, 238);
                BtnisWeight.ForeColor = Color.Black;
                this._isweight = false;
            }
            else
            {
                BtnisWeight.BackColor = Color.FromArgb(235, 128, 4);
                BtnisWeight.ForeColor = Color.White;
                this._isweight = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the stock-tracking flag.
        /// </summary>
        private void btnIsStore_Click(object sender, EventArgs e)
        {
            if (this._isstore)
            {
                btnIsStore.BackColor =Color.FromArgb(238, 238, 238);
                btnIsStore.ForeColor = Color.Black;
                this._isstore = false;
            }
            else
            {
                btnIsStore.BackColor = Color.FromArgb(235, 128, 4);
                btnIsStore.ForeColor = Color.White;
                this._isstore = true;
            }
        }

        /// <summary>
        /// The in-use toggle swaps the switch image instead of the colours; save turns it into
        /// status 0 or 1.
        /// </summary>
        private void IsInUse_Click(object sender, EventArgs e)
        {
            if (this._isInUse)
            {
                this.ckIsInUse.BackgroundImage = Components.Properties.Resources.关;
                this._isInUse = false;
            }
            else
            {
                this.ckIsInUse.BackgroundImage = Components.Properties.Resources.开;
                this._isInUse = true;
            }
        }

        /// <summary>
        /// Shows a modal confirm dialog that blocks until the user closes it, so validation returns
        /// only after the message is dismissed.
        /// </summary>
        private void ShowMessage(string text)
        {
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit(text, false);
            frmConfirmDialog.ShowDialog();
        }

        /// <summary>
        /// Same toggle pattern for the price-tag flag, saved as ispricetag.
        /// </summary>
        private void btnIsPrint_Click(object sender, EventArgs e)
        {
            if (this._isPrint)
            {
                btnIsPrint.BackColor = Color.FromArgb(238, 238, 238);
                btnIsPrint.ForeColor = Color.Black;
                this._isPrint = false;
            }
            else
            {
                btnIsPrint.BackColor = Color.FromArgb(235, 128, 4);
                btnIsPrint.ForeColor = Color.White;
                this._isPrint = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the variable-price flag, saved as ischangeprice.
        /// </summary>
        private void btnIsCurrPrice_Click(object sender, EventArgs e)
        {
            if (this._isCurrPrice)
            {
                btnIsCurrPrice.BackColor = Color.FromArgb(238, 238, 238);
                btnIsCurrPrice.ForeColor = Color.Black;
                this._isCurrPrice = false;
            }
            else
            {
                btnIsCurrPrice.BackColor = Color.FromArgb(235, 128, 4);
                btnIsCurrPrice.ForeColor = Color.White;
                this._isCurrPrice = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the recommend flag, saved as ishotgood.
        /// </summary>
        private void btnIsRecommend_Click(object sender, EventArgs e)
        {
            if (this._isRecommend)
            {
                btnIsRecommend.BackColor = Color.FromArgb(238, 238, 238);
                btnIsRecommend.ForeColor = Color.Black;
                this._isRecommend = false;
            }
            else
            {
                btnIsRecommend.BackColor = Color.FromArgb(235, 128, 4);
                btnIsRecommend.ForeColor = Color.White;
                this._isRecommend = true;
            }

        }

        /// <summary>
        /// Same toggle pattern for the new-goods flag, saved as isnewgood.
        /// </summary>
        private void btnIsNew_Click(object sender, EventArgs e)
        {
            if (this._isNew)
            {
                btnIsNew.BackColor = Color.FromArgb(238, 238, 238);
                btnIsNew.ForeColor = Color.Black;
                this._isNew = false;
            }
            else
            {
                btnIsNew.BackColor = Color.FromArgb(235, 128, 4);
                btnIsNew.ForeColor = Color.White;
                this._isNew = true;
            }
        }

        /// <summary>
        /// 售价 改变，会员价1 同时赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPrice_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change, including the value SetInit loads, so editing the sale price
            // discards any separate member price 1.
            tbMemprice1.Text = tbPrice.Text;
        }
        /// <summary>
        /// 名称修改，助记码同时拼接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbGoodsName_TextChanged(object sender, EventArgs e)
        {
            // Each character of the trimmed name goes through GetFirstWorld.GetOneIndex, and the
            // results are joined in order. An empty name leaves the string null, and any
            // hand-typed mnemonic is replaced on the next name edit.
            string RtnString = this.tbGoodsName.Text.Trim();
            string MnemonicStr = null;
            for (int i = 0; i < RtnString.Length; i++)
            {
                 MnemonicStr += GetFirstWorld.GetOneIndex(RtnString.Substring(i, 1));
            }
            tbMnemonic.Text = MnemonicStr;
        }
        /// <summary>
        /// 处理规格ID，原本的数据有加上[xx]符号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetsSpecId(string str)
        {
    
            // Returns the text between the first '[' and the first ']', e.g. "[1,2,3]" gives
            // "1,2,3" and "[]" gives "". With no '[' or with ']' not after it, the input comes
            // back unchanged, e.g. "4,5". Null or empty input gives "".
            string value="";
            if (!string.IsNullOrEmpty(str))
            {
                int startindex = str.IndexOf('[');//寻找特殊符串；[1,2,3]获取1,2,3，1,2,3为商品规格的ID
                int endindex = str.IndexOf(']');
                if (startindex < 0 || endindex <= startindex)
                {
                    return str;
                }
                value = str.Substring(startindex + 1, endindex - startindex - 1);//只取括起的部分数据内容
            }
            return value;
        }

        /// <summary>
        /// KeyPreview lets the form see keys first. Escape cancels, and Enter saves only while the
        /// save button is still enabled.
        /// </summary>
        private void GoodsCreateOrUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                metroButton2_Click(this, EventArgs.Empty);
            }
            if(e.KeyCode == Keys.Enter && btnSave.Enabled)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }
    }
}
