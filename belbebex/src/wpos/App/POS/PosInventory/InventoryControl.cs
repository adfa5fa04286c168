/*
 * Runs the inventory entry screen: a product list with a bottom button bar on the left, and a
 * category view with a collapsible numeric keypad on the right. On Load, SetInit calls
 * SetmyControl, which creates the shared product list, hands that same list to InventoryBc and
 * InventoryController, and wires the bottom buttons to submit, delete, edit, clear and
 * submit-and-continue. The _status mode chosen in the constructor sets the header text, which
 * quantity dialog opens, and whether items are sent through SaveStoreOrder or SaveCheckOrder.
 * Edits and deletions change items in _retailProdInfo in place and then ask the controller to
 * redraw through UpdatePlu.
 */
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosInventory.Controller;
using belbebex.wpos.App.Components.PosInventory.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosInventory
{
    public partial class InventoryControl : UserControl
    {
        /// <summary>
        /// Only stores the mode. The list and controller do not exist until Load runs SetmyControl,
        /// so the public UpdatePlu, GetCurrRow and refresh methods need the control to have loaded
        /// first.
        /// </summary>
        public InventoryControl(int status)
        {
            InitializeComponent();
            _status = status;
        }

        private FrmOnDetaliView frmOnDetaliView;
        /// <summary>
        /// 提交成功的时候
        /// </summary>
        [Description("键盘数字事件."), Browsable(true)]
        public event Action<Object> CloseAnOK;

        #region 数据属性

        /// <summary>
        /// Built over the same list instance as the controller, so both see the same edits; its
        /// SaveGoods is called only after a store order uploads successfully.
        /// </summary>
        public InventoryBc _tradeProdBC;

        public InventoryController _frmMainController;
        /// <summary>
        ///订单信息
        /// </summary>
        public List<RetailProdInfo> _retailProdInfo;

        public bool _canCloseFlg = true;

        public int Sign;

        /// <summary>
        /// 0：采购进货,1：采购退货，2：盘点
        /// </summary>
        private int _status;

        bool _isCanClose;


        #endregion

        /// <summary>
        /// Order matters: the list must exist before InventoryBc and InventoryController are built,
        /// because both keep that instance. Every handler is attached with +=, so a second call
        /// would attach them again and one click would then run its handler twice; here SetInit
        /// from Load is the only caller.
        /// </summary>
        public void SetmyControl()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this._retailProdInfo = new List<RetailProdInfo>();
            _tradeProdBC = new InventoryBc(_retailProdInfo);

            myretailListProdView.setColumnWidth(myretailListProdView.Width - 1, _status,false);

            _frmMainController = new InventoryController(_status, _tradeProdBC, myretailListProdView, myretailListProdView.saleCountNinfoView1, myclsProdView, bottomControllView1, keyCodeSaleView1, _retailProdInfo);


            // The keypad starts expanded at 280 px and _isKeyOpen is set to 2 to match, so the
            // first click on btnKeyCode collapses it.
            keyCodeSaleView1.Height =280;
            _isKeyOpen = 2;

            //提交订单
            bottomControllView1.btnjiezhang.Click +=btnPayOut_Click;
            // The bottom-bar buttons are reused under new roles, so go by the handler and not the
            // field name: btnjiezhang submits, btnqingkong deletes, btnguadan edits, btnMore
            // clears, and btnbeizhu submits and continues.
            bottomControllView1.btnjiezhang.Text="提交";

            //删除商品
            bottomControllView1.btnqingkong.Click +=btnQingKong_Click;
            bottomControllView1.btnqingkong.Text = "删除";

            //修改数量
            bottomControllView1.btnguadan.Click +=btnChangeNum;
            bottomControllView1.btnguadan.Text = "修改";

            //清空订单
            bottomControllView1.btnMore.Click +=btnMore_Click;
            bottomControllView1.btnMore.Text = "清空";

            //提交并继续
            bottomControllView1.btnbeizhu.Click += CodeSaleView_Click;
            bottomControllView1.btnbeizhu.FontSize = MetroFramework.MetroButtonSize.Tall;
            bottomControllView1.btnbeizhu.Text = "提交" + Environment.NewLine + "并继续";


            keyCodeSaleView1.btnKeyCode.Click +=btnKeyCode_Click;

            //清除会员信息
            CurrUserLogin.CurrSaleTradeInfo.VipCode = null;
            CurrUserLogin.CurrSaleTradeInfo.VipName = null;

            // This handler marks every key as handled, so typed characters never reach the keypad
            // text box.
            keyCodeSaleView1.metroTextBox1.KeyPress += txtCountSale_KeyPress;
            keyCodeSaleView1.btnCancelClick += btnCancelClick;

            btnVip.Visible = true;
            // Any other _status value leaves btnVip with its designer text.
            if (_status==0)
            {                
                btnVip.Text = "采购进货";
            }
            else if (_status==1)
            {
                btnVip.Text = "采购退货";
            } 
            else if (_status == 2)
            {
                btnVip.Text = "盘点";
            }
        }

        /// <summary>
        /// 修改数量
        /// </summary>
        private void btnChangeNum(object sender, EventArgs e)
        {

            // Does nothing when no row is selected. The dialog gets a GoodTemp copy of name, price
            // and quantity through Tag; values are copied back to the selected item and the list
            // redrawn only on OK, so Cancel leaves the item unchanged.
            RetailProdInfo prod = this._frmMainController.GetselectGoodsInfo();
            if (prod != null)
            {
                GoodTemp goods = new GoodTemp();
                goods.ProdName = prod.GoodsName;
                goods.Takeoutprice = prod.TakeOutPrice;
                goods.Amount = prod.Quantity;

                // Modes 0 and 1 use InventoryNum with the mode passed in; every other mode,
                // including 2, uses CheckInventoryNum.
                if (_status == 0 || _status == 1)
                {
                    //采购进货或采购退货
                    InventoryNum formNum = new InventoryNum(_status);
                    formNum.Tag = goods;

                    formNum.SetInit(true);
                    DialogResult result = formNum.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        prod.TakeOutPrice = goods.Takeoutprice;
                        prod.Quantity = goods.Amount;
                        this._frmMainController.UpdatePlu(null, false);
                    }
                }
                else
                {
                    //盘点
                    CheckInventoryNum checkFormNum = new CheckInventoryNum();
                    checkFormNum.Tag = goods;
                    checkFormNum.SetInit();
                    DialogResult result = checkFormNum.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        prod.TakeOutPrice = goods.Takeoutprice;
                        prod.Quantity = goods.Amount;
                        this._frmMainController.UpdatePlu(null, false);
                    }
                }
            }
        }

            /// <summary>
            /// Stays 0 until SetmyControl sets it to 2; while it is 0, btnKeyCode_Click matches
            /// neither branch and does nothing.
            /// </summary>
            public int _isKeyOpen=0;     //键盘数字面板状态,1-关闭。2-开启
        private void btnKeyCode_Click(object sender, EventArgs e)
        {
            // Toggles the keypad between 34 px and 280 px high and recomputes Top from
            // myclsProdView's height to keep its bottom edge at the bottom of that view. Example:
            // with a view height of 762, the collapsed Top is 762 - 34 = 728 and the expanded Top
            // is 762 - 280 = 482, which matches the designer location.
            if (_isKeyOpen==2)
            {
                this.keyCodeSaleView1.btnKeyCode.BackgroundImage =belbebex.wpos.App.POS.Properties.Resources.右滑剪头down;
                this.keyCodeSaleView1.Height = 34;
                this.keyCodeSaleView1.Top = myclsProdView.Height - this.keyCodeSaleView1.Height;
                this._isKeyOpen = 1;
                this.Refresh();
            }
            else if (_isKeyOpen==1)
            {
                this.keyCodeSaleView1.btnKeyCode.BackgroundImage =belbebex.wpos.App.POS.Properties.Resources.右滑剪头normal;
                this.keyCodeSaleView1.Height = 280;
                this.keyCodeSaleView1.Top = myclsProdView.Height - this.keyCodeSaleView1.Height;
                this._isKeyOpen=2;
                this.Refresh();
            }
        }
        /// <summary>
        /// 删除选中商品
        /// </summary>
        private void btnQingKong_Click(object sender, EventArgs e)
        {
            // Deletion only sets IsDel; the item stays in _retailProdInfo and both upload methods
            // filter it out. The redraw runs even when nothing is selected.
            RetailProdInfo prod = this._frmMainController.GetselectGoodsInfo();
            if (prod != null)
            {
                prod.IsDel = true;
            }
            this._frmMainController.UpdatePlu(null, false);
        }
        /// <summary>
        /// 统一调用插入金额
        /// </summary>
        public void UpdatePlu()
        {
            // Sends the selected item and the controller's current row with the adjust flag set to
            // true.
            _frmMainController.UpdatePlu(this._frmMainController.GetselectGoodsInfo(),true,this._frmMainController.GeturrRow());
        }

        /// <summary>
        /// 修改金额
        /// </summary>
        public void UpdatePlu(int urrRow,bool isAdjust)
        {
            // Same as the parameterless overload, except that the caller supplies both the row and
            // the adjust flag.
            this._frmMainController.UpdatePlu(this._frmMainController.GetselectGoodsInfo(),isAdjust,urrRow);
        }

        /// <summary>
        /// 获得当前行
        /// </summary>
        /// <returns></returns>
        public int GetCurrRow()
        {
            return this._frmMainController.GeturrRow();
        }

        /// <summary>
        /// 清空订单
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            // Only runs when the list has items. After confirmation, Clear removes every item,
            // including those marked IsDel, and the view is redrawn before the done message
            // appears.
            if (this._retailProdInfo.Count > 0)
            {
                FrmConfirmDialog confirmForm = new FrmConfirmDialog();
                confirmForm.SetInit("是否清空已录入商品？");
                

                DialogResult result = confirmForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this._retailProdInfo.Clear();
                    this._frmMainController.UpdatePlu(null,false);

                    var confirmMessage = "商品已清空";
                    FrmConfirmDialog ConfirmDialog = new FrmConfirmDialog();
                    ConfirmDialog.SetInit(confirmMessage,false);
                    ConfirmDialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 提交并继续
        /// </summary>
        private void CodeSaleView_Click(object sender, EventArgs e)
        {
            // On success, clears the list and redraws so that the next order can be entered
            // without closing the screen. On failure, the upload method has already shown its
            // message and the list is kept for another try.
            if (_status == 0 || _status == 1)
            {

                if (this.UploadStoreOrder())
                {
                    this._retailProdInfo.Clear();
                    this._frmMainController.UpdatePlu(null,false);
                    var confirmMessage = "上传成功";
                    FrmConfirmDialog ConfirmDialog = new FrmConfirmDialog();
                    ConfirmDialog.SetInit(confirmMessage, false);
                    ConfirmDialog.ShowDialog();
                    
                }
            }
            else
            {

                if (this.UploadCheckOrder())
                {
                    this._retailProdInfo.Clear();
                    this._frmMainController.UpdatePlu(null,false);
                    var confirmMessage = "上传成功";
                    FrmConfirmDialog ConfirmDialog = new FrmConfirmDialog();
                    ConfirmDialog.SetInit(confirmMessage, false);
                    ConfirmDialog.ShowDialog();
                   
                }
            }


            
        }

        private void txtCountSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        
        private void btnCancelClick(object obj)
        {
            this.keyCodeSaleView1.Height = 280;
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void btnPayOut_Click(object sender, EventArgs e)
        {
                // Uses the same mode split as submit-and-continue, but keeps the list and raises
                // CloseAnOK with the clicked button on success, leaving any further action to the
                // subscriber; with no subscriber nothing more happens.
                if (_status==0 || _status==1)
                {
                    if (this.UploadStoreOrder())
                    {
                        if (this.CloseAnOK != null)
                        {
                            this.CloseAnOK(sender);
                        }
                    }
                }
                else
                {
                    if (this.UploadCheckOrder())
                    {
                        if (this.CloseAnOK != null)
                        {
                            this.CloseAnOK(sender);
                        }
                    }
                }
        }

        /// <summary>
        /// Returns true only when the server reply's isSuccess is true. An empty list and a list
        /// where every item is marked IsDel both show the same "nothing entered" message and return
        /// false without calling the server.
        /// </summary>
        private bool UploadStoreOrder() 
        {
            if (this._retailProdInfo.Count > 0)
            {
                var storeProd = this._retailProdInfo.FindAll(p=>!p.IsDel);
                if (storeProd.Count > 0)
                {
                    // Maps the screen mode to the order type sent to the server: mode 0 sends 1,
                    // and any other mode that reaches this method sends 2. Example: on the
                    // purchase-return screen, _status 1 gives status 2.
                    int status = 1;
                    if (_status==0)
                    {
                        status = 1;
                    }else
                    {
                        status = 2;
                    }

                    // Only entries not marked deleted go to the server.
                    string contents = PosApi.SaveStoreOrder(storeProd, status);
                    var json = PosApi.JsonToJobject(contents);
                    if ((bool)json["isSuccess"])
                    {
                        // Only after the server accepts the order are the non-deleted items passed
                        // to the local SaveGoods; a rejected upload leaves local data untouched.
                        this._tradeProdBC.SaveGoods(storeProd);
                        return true;
                    }
                    else
                    {

                        // Uses the reply's error text, falling back to its Message field when
                        // error is null or empty.
                        string errorMessage = (string)json["error"];
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage = (string)json["Message"];
                        }

                        var mess = "上传失败：" + errorMessage;
                        FrmConfirmDialog message = new FrmConfirmDialog();
                        message.SetInit(mess, false);
                        message.ShowDialog();

                        return false;
                    }
                }
                else
                {
                    var mess = "您当前未录入任何商品";
                    FrmConfirmDialog message = new FrmConfirmDialog();
                    message.SetInit(mess, false);
                    message.ShowDialog();

                    return false;
                   
                }
               
            }
            else
            {
                var mess = "您当前未录入任何商品";
                FrmConfirmDialog message = new FrmConfirmDialog();
                message.SetInit(mess, false);
                message.ShowDialog();

                return false;
            }
        }

        /// <summary>
        /// Follows the same checks and error handling as UploadStoreOrder, but sends no order type
        /// and does no local SaveGoods on success.
        /// </summary>
        private bool UploadCheckOrder() 
        {
            if (this._retailProdInfo.Count > 0)
            {
                var storeProd = this._retailProdInfo.FindAll(p => !p.IsDel);
                if (storeProd.Count > 0)
                {
                    string contents = PosApi.SaveCheckOrder(storeProd);
                    var json = PosApi.JsonToJobject(contents);
                    if ((bool)json["isSuccess"])
                    {
                        return true;
                    }
                    else
                    {

                        string errorMessage = (string)json["error"];
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage = (string)json["Message"];
                        }

                        var mess = "上传失败：" + errorMessage;
                        FrmConfirmDialog message = new FrmConfirmDialog();
                        message.SetInit(mess, false);
                        message.ShowDialog();

                        return false;
                    }
                }
                else
                {
                    var mess = "您当前未录入任何商品";
                    FrmConfirmDialog message = new FrmConfirmDialog();
                    message.SetInit(mess, false);
                    message.ShowDialog();

                    return false;
                }
            }
            else
            {
                var mess = "您当前未录入任何商品";
                FrmConfirmDialog message = new FrmConfirmDialog();
                message.SetInit(mess, false);
                message.ShowDialog();

                return false;
            }
        }

        /// <summary>
        /// 显示当前页面
        /// </summary>
        private void SetInit()
        {
            // The finally block brings the control to the front even if SetmyControl throws; the
            // exception still propagates out of Load.
            try
            {
                this.SetmyControl();
            }
            finally
            {
                this.BringToFront();
            }
        }

        public void RefeshDodyData()
        {
            this._frmMainController.RefeshBodyDate();
        }

        public void RefeshGoodAll()
        {
            this._frmMainController.RefeshAllDate();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself before doing its work, so InitpCenterRight1 runs once, on
            // the first tick after the designer enables the timer.
            timer1.Enabled = false;
            _frmMainController._ClsProdController.InitpCenterRight1();
        }

        private void InventoryControl_Load(object sender, EventArgs e)
        {
            SetInit();
        }
    }
}
