/*
 * Backs a form for editing one print plan. SetInit must run after construction and after the
 * caller sets Tag: null means a new plan, otherwise Tag is read as an existing PosPrintPlan.
 * SetInit builds the printer list, loads the plan and its goods links, and lays out the controls
 * that the click handlers later read. The printer combo holds PosPrintInfo rows merged from the
 * driver, COM and web printer lists in CurrUserLogin.CurrReadAllOpt.PosConfig. Paper and logo
 * buttons write to that shared config and save it at once, while plan fields stay on _posPrintPlan
 * until btnAdd_Click inserts or updates it. Both saving and returning call InitPrintPlan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class FrmPrintScheme : Form
    {
        /// <summary>
        /// Data access object for print plans, goods links and the saved config. It is created in
        /// SetInit, so every handler that uses it needs SetInit to have run first.
        /// </summary>
        PosConfigBC _posConfigBc;
        /// <summary>
        /// Flat list bound to ComPort. Each entry's PrintType records which config list it came
        /// from: 0 for DriverPrint, 1 for ComPrint, 2 for WebPrint.
        /// </summary>
        List<PosPrintInfo> _posPrintInfo;
        /// <summary>
        /// These three fields hold the same list objects as CurrUserLogin.CurrReadAllOpt.PosConfig,
        /// unless the config value is null. In that case an empty local list is used instead.
        /// </summary>
        List<WebPrintS> _webPrintses;
        List<DriverPrint> _driverPrints;
        List<ComPrints> _comPrintses;
        /// <summary>
        /// Plan being edited. A new plan gets a fresh instance; otherwise this is the object taken
        /// from Tag, so the toggle handlers change the caller's instance directly.
        /// </summary>
        private PosPrintPlan _posPrintPlan;
   
        /// <summary>
        /// Goods and category links for this plan. The list is handed by reference to
        /// FrmGoodsPrintConfig and written out on save.
        /// </summary>
        private List<PosPrintPlanGoodr> _posPrintPlanGoodrs;

        /// <summary>
        /// Plan type passed to SetInit and saved as plantype. Type 0 shows the logo row and the
        /// bill/delivery panel. Type 1 shows the third-party kitchen-order row and turns on the
        /// guard against the 默认方案 name.
        /// </summary>
        private int _sign;
        /// <summary>
        /// Set to true when Tag was null at SetInit. It decides between insert and update in
        /// btnAdd_Click.
        /// </summary>
        private bool _isNew = false;

        /// <summary>
        /// Kept from the constructor argument, where false hides the goods selection row.
        /// </summary>
        private bool _isShowGood;
        private bool _isCanSave;

        /// <summary>
        /// Links loaded for an existing plan. The same instances are also added to
        /// _posPrintPlanGoodrs, and on save this list goes to the second delete call.
        /// </summary>
        List<PosPrintPlanGoodr> _oldPlanGoodrs;

        /// <summary>
        /// Only builds the controls; the form is not usable until SetInit runs. When isShowGood is
        /// false, the goods picker, the selected-goods label and the auto-add checkbox are hidden.
        /// </summary>
        public FrmPrintScheme(bool isShowGood=true)
        {
            InitializeComponent();
            _isShowGood = isShowGood;
            if (!isShowGood)
            {
                metroLabel1.Visible = false;
                metroButton1.Visible = false;
                metroLabel3.Visible = false;
                metroLabel2.Visible = false;
                cbIsAutoAddPrint.Visible = false;
            }
        }

        /// <summary>
        /// Loads the printers and the plan, then places and colours the controls to match the
        /// plan's stored values. The ComPort selection set here drives the paper, margin and logo
        /// controls through ComPort_SelectedValueChanged.
        /// </summary>
        public void SetInit(int sign)
        {
            // Both link lists are recreated here, so each call starts from empty lists before the
            // stored links are read.
            _oldPlanGoodrs = new List<PosPrintPlanGoodr>();
            _posPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
            _sign = sign;

            // A null Tag is the only signal for a new plan. For an existing plan, _posPrintPlan is
            // assigned later, in the loading block that reads Tag.
            if (Tag==null)
            {
                _isNew = true;
                _posPrintPlan=new PosPrintPlan();
                _posPrintPlanGoodrs=new List<PosPrintPlanGoodr>();
            }

            // Centres a 1024x768 window on the screen that holds the form. On a 1920x1080 screen,
            // Left = (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
            var rect = new Rectangle();
            rect = Screen.GetBounds(this);
            var sw = rect.Width;  //屏幕宽度；
            var sh = rect.Height; //屏幕高度；
            this.Width = 1024;
            this.Height = 768;
            this.Left = (sw - this.Width) / 2;
            this.Top = (sh - this.Height) / 2;
            _posConfigBc = new PosConfigBC();
            posTopView1.toptitle.Text = "打印方案设置";
            posTopView1.btnReturn.Click += ReturnClick;
          
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.结账返回down;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.结账返回normal;

            // Null lists in the config are replaced by empty local lists so the loops below can
            // read Count. The config itself keeps its null value.
            _comPrintses = CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint;
            if (_comPrintses == null)
            {
                _comPrintses = new List<ComPrints>();
            }

            _webPrintses = CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint;
            if (_webPrintses == null)
            {
                _webPrintses = new List<WebPrintS>();
            }

            _driverPrints = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint;
            if (_driverPrints == null)
            {
                _driverPrints = new List<DriverPrint>();
            }
         
            // Entries are appended in a fixed order: driver printers first, then COM printers,
            // then web printers. sn numbers the driver and COM entries one after another from 1,
            // so two driver printers and one COM printer get SN 1, 2 and 3.
            _posPrintInfo = new List<PosPrintInfo>();
            var sn = 0;

            if (_driverPrints.Count > 0)
            {
                foreach (var driverPrint in _driverPrints)
                {
                    sn += 1;
                    // Driver printers are always shown as 已启用 and carry their saved status, paper
                    // choice and logo flag. isPrintLogo is set only for this source.
                    var printifo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID =driverPrint.PrintID ,
                            PrintName = driverPrint.PrintName,
                            PrintType = 0,
                            PrintPort = "驱动打印",
                            PrintStatus = driverPrint.Status,
                            PaperType = driverPrint.PaperType,
                            IsInUse = "已启用",
                            IsPaperChosed = driverPrint.IsChoosePaperType,
                            isPrintLogo = driverPrint.isPrintgLogo
                        };
                    _posPrintInfo.Add(printifo);
                }
            }

            if (_comPrintses.Count > 0)
            {
                foreach (var comPrint in _comPrintses)
                {
                    sn += 1;
                    // The COM paper type is converted from its stored string. Convert.ToInt32
                    // gives 0 for a null string and throws for text that is not a number.
                    var printifo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID = comPrint.ID,
                            PrintName = comPrint.name,
                            PrintType = 1,
                            PrintPort = comPrint.Port,
                            PrintStatus = "未检测",
                            PaperType = Convert.ToInt32(comPrint.type),
                            IsPaperChosed = comPrint.IsPaperChoosed,
                            IsInUse = comPrint.State
                        };
                    _posPrintInfo.Add(printifo);
                }
            }

            if (_webPrintses.Count > 0)
            {
                foreach (var webPrint in _webPrintses)
                {
                    // Web printers are always marked as having a chosen paper type, and their port
                    // column shows the host.
                    var printifo = new PosPrintInfo
                        {
                            SN = sn.ToString(),
                            PrintID = webPrint.ID ,
                            PrintName = webPrint.name,
                            PrintType = 2,
                            IsPaperChosed = true,
                            PrintPort = webPrint.host,
                            PrintStatus = "未检测",
                            PaperType = Convert.ToInt32(webPrint.type),
                            IsInUse = webPrint.State
                        };
                    _posPrintInfo.Add(printifo);
                }
            }

            // Binding replaces the combo's items with this list. For an existing plan, the stored
            // printer is applied afterwards by setting SelectedItem.
            ComPort.DataSource = _posPrintInfo;
            ComPort.ValueMember = "PrintName";

            #region 获取已有数据

            if (!_isNew)
            {
                // If Tag is not a PosPrintPlan, _posPrintPlan is left null and the loading block
                // is skipped.
                _posPrintPlan = Tag as PosPrintPlan;
                if (_posPrintPlan!=null)
                {
                    textBox1.Text = _posPrintPlan.planname;
                    #region 默认方案不可被修
                    // The plan named 默认方案 keeps its name because its text box becomes read-only.
                    // btnAdd_Click relies on this to tell the default plan apart from another plan
                    // given that name.
                    if (_posPrintPlan.planname=="默认方案")
                    {
                        textBox1.ReadOnly = true;
                    }
                    #endregion
                    bottonRow.Text = _posPrintPlan.bottomblank.ToString();
                    leftMargin.Text = _posPrintPlan.leftmargin.ToString();
                    // The printer is matched on both PrintType and PrintID, so equal IDs in
                    // different source lists do not collide. If nothing matches, SelectedItem is
                    // set to null.
                    if (!string.IsNullOrEmpty(_posPrintPlan.posprintid))
                        ComPort.SelectedItem =
                            _posPrintInfo.FindAll(
                                p => p.PrintType == Convert.ToInt32(_posPrintPlan.printtype.Value)&& p.PrintID ==_posPrintPlan.posprintid).FirstOrDefault();
                    // Links are read from the globally loaded plan data and kept when their
                    // newplanid equals this plan's localid.
                    var value = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs;
                    var pggoodrs = value.FindAll(p => p.newplanid == _posPrintPlan.localid);
                    if (pggoodrs.Count > 0)
                    {
                        foreach (var p in pggoodrs)
                        {
                            // Each link is kept only if the condition below passes. Goods and
                            // packages are searched in GoodsInfo when no menu goods are loaded,
                            // and menu goods are searched otherwise. Categories are always
                            // searched, and a choosename of 套餐 is also accepted.
                            var goods = new Goods();
                            var pac = new Package();
                            var posgoods = new PosMenuGoods();
                            if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses == null)
                            {
                                goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(
                                    v =>v.id==p.chooseid).FirstOrDefault();
                                pac = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(
                                    v => v.id == p.chooseid).FirstOrDefault();
                            }
                            else
                            {
                                posgoods = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(
                                    v => v.goodsid == p.chooseid).FirstOrDefault();
                            }

                            var category =
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(
                                    v => v.id == p.chooseid).FirstOrDefault();
                            if (goods!=null&&goods.id.ToString() != "" && goods.id.ToString() != "0" || posgoods!=null&&posgoods.id.ToString() != "" && posgoods.id.ToString() != "0" || category!=null||p.choosename=="套餐"||pac!=null)
                            {
                                // A new object is copied from the stored link. That single
                                // instance goes into both the snapshot list and the working list.
                                var printplanGoodr = new PosPrintPlanGoodr
                                    {
                                        chooseid = p.chooseid,
                                        choosename = p.choosename,
                                        idtype = p.idtype,
                                        localid = p.localid,
                                        newplanid = p.newplanid,
                                        planid = p.planid
                                    };
                                _oldPlanGoodrs.Add(printplanGoodr);
                                _posPrintPlanGoodrs.Add(printplanGoodr);
                            }
                        }
                    }
                    // Only links with idtype 1 are listed in the label, each followed by a
                    // full-width semicolon. Links of other types stay in the list but are not
                    // shown.
                    metroLabel2.Text = "";
                    foreach (var posPrintPlanGoodr in _posPrintPlanGoodrs)
                    {
                        if (posPrintPlanGoodr.idtype==1&&posPrintPlanGoodr.idtype!=null)
                        {
                            metroLabel2.Text += posPrintPlanGoodr.choosename+"；";
                        }
                    }
                } 
            }
            #endregion
            // The third-party kitchen-order row is shown only for plan type 1.
            if (_sign!=1)
            {
                metroLabel10.Visible = false;
                btnCancelPrintChu.Visible = false;
                btnCanPrintChu.Visible = false;

            }
            // For types other than 1, and for the default plan, the enable row is moved up to the
            // Top of the goods-selection row, so both rows sit in the same vertical slot.
            if (_sign != 1 || _posPrintPlan.planname=="默认方案")
            {
                metroLabel4.Top = metroLabel1.Top;
                btnUseOk.Top = metroLabel1.Top;
                btnUseCancel.Top = metroLabel1.Top;
            }
            // An iscancle of false means the plan is enabled: 启用 gets the orange highlight and 禁用
            // the grey one. A null value converts to false and so counts as enabled.
            if (!Convert.ToBoolean(_posPrintPlan.iscancle))
            {
                btnUseOk.BackColor = Color.FromArgb(235, 125, 4);
                btnUseOk.ForeColor = Color.White;
                btnUseCancel.BackColor = Color.FromArgb(224, 224, 224);
                btnUseCancel.ForeColor = Color.Black;
            }
            else
            {
                btnUseCancel.BackColor = Color.FromArgb(235, 125, 4);
                btnUseCancel.ForeColor = Color.White;
                btnUseOk.BackColor = Color.FromArgb(224, 224, 224);
                btnUseOk.ForeColor = Color.Black;
            }
            // An IsPrintOtherOrder of 0 highlights 启用, and any other value highlights 禁用. The two
            // kitchen-order click handlers write 0 and 1.
            if (_posPrintPlan.IsPrintOtherOrder==0)
            {
                btnCanPrintChu.BackColor = Color.FromArgb(235, 125, 4);
                btnCanPrintChu.ForeColor = Color.White;
                btnCancelPrintChu.BackColor = Color.FromArgb(224, 224, 224);
                btnCancelPrintChu.ForeColor = Color.Black;
            }
            else
            {
                btnCancelPrintChu.BackColor = Color.FromArgb(235, 125, 4);
                btnCancelPrintChu.ForeColor = Color.White;
                btnCanPrintChu.BackColor = Color.FromArgb(224, 224, 224);
                btnCanPrintChu.ForeColor = Color.Black;
            }
            // An empty list shows grey guidance text in a medium font. metroButton1_Click switches
            // back to black Small text when it rebuilds the list.
            if (string.IsNullOrEmpty(metroLabel2.Text))
            {
                metroLabel2.ForeColor = Color.Gray;
                metroLabel2.FontSize = MetroFramework.MetroLabelSize.Medium;
                metroLabel2.Text = "初始状态下，所有商品与默认方案关联。" + Environment.NewLine + Environment.NewLine + "一个商品只能关联一个打印方案。" + Environment.NewLine + Environment.NewLine + "当您选择某个商品与当前打印方案关联时，原关联会被取消。";
            }


            // The logo row and its driver-only hint are shown only for plan type 0.
            if (_sign != 0)
            {
                metroLogo.Visible = false;
                btnIsLogo.Visible = false;
                btnNoLogo.Visible = false;
                metroLabel9.Visible = false;
            }
            else
            {
                metroLogo.Visible = true;
                btnIsLogo.Visible = true;
                btnNoLogo.Visible = true;
                metroLabel9.Visible = true;
            }

            // The designer hides the invoice buttons, but their colours still follow the global
            // isprintQr flag. Only one of the two is highlighted here; the other keeps its
            // designer colours.
            if (ElectronicInvoiceUtil.isprintQr)
            {
                btnIsInvoice.BackColor = Color.FromArgb(235, 125, 4);
                btnIsInvoice.ForeColor = Color.White;
            }
            else
            {
                btnNoInvoice.BackColor = Color.FromArgb(235, 125, 4);
                btnNoInvoice.ForeColor = Color.White;
            }

            // Rows below the enable row are placed 40 pixels under it, so they follow the move
            // made above. For type 0 the bill/delivery panel takes that slot. The kitchen-order
            // label uses the same slot but is hidden for every type except 1.
            metroLabel10.Location = new Point(metroLabel4.Location.X, metroLabel4.Location.Y + 40);
            // The auto-add checkbox sits on the picker button's row, 220 pixels to its right: with
            // the designer X of 184, it lands at 404.
            cbIsAutoAddPrint.Location = new Point(metroButton1.Location.X + 220, metroButton1.Location.Y);
            btnCancelPrintChu.Location = new Point(btnCancelPrintChu.Location.X, metroLabel10.Location.Y);
            btnCanPrintChu.Location = new Point(btnCanPrintChu.Location.X, metroLabel10.Location.Y);
            if (_sign==0)
            {
                PanlBillandDelivery.Location = new Point(metroLabel4.Location.X, metroLabel4.Location.Y + 40);
            }
            else
            {
                PanlBillandDelivery.Visible = false;
            }                                                    
            // A null isPrintDelivery or isPrintBill counts as checked, so plans saved without
            // these fields show both slips as checked. IsChecked is the value that btnAdd_Click
            // reads back.
            if (_posPrintPlan.isPrintDelivery == 1 || _posPrintPlan.isPrintDelivery == null)
            {
                btnPrintDelivery.BackColor = Color.FromArgb(235, 125, 4);
                btnPrintDelivery.ForeColor = Color.White;
                btnPrintDelivery.IsChecked = true;
            }
            else
            {
                btnPrintDelivery.BackColor = Color.FromArgb(224, 224, 224);
                btnPrintDelivery.ForeColor = Color.Black;
                btnPrintDelivery.IsChecked = false;
            }

            if (_posPrintPlan.isPrintBill == 1 || _posPrintPlan.isPrintBill == null)
            {
                btnPrintBill.BackColor = Color.FromArgb(235, 125, 4);
                btnPrintBill.ForeColor = Color.White;
                btnPrintBill.IsChecked = true;
            }
            else
            {
                btnPrintBill.BackColor = Color.FromArgb(224, 224, 224);
                btnPrintBill.ForeColor = Color.Black;
                btnPrintBill.IsChecked = false;
            }
            // isAutoAddPaint is inverted: 0 ticks the checkbox and any other value leaves it
            // unticked. btnAdd_Click writes it back with the same mapping.
            if (_posPrintPlan.isAutoAddPaint == 0)
            {
                cbIsAutoAddPrint.Checked = true;
            }
            else
            {
                cbIsAutoAddPrint.Checked = false;
            }

            // If the selected printer already has the logo flag, downloadLogo checks the local
            // file again or fetches it. Any exception there is swallowed so form setup still
            // completes.
            try
            {
              var selectvalue=  ComPort.SelectedItem;
              var sType = selectvalue as PosPrintInfo;
              if (sType != null && sType.isPrintLogo)
                {
                    downloadLogo();
                }
            }
            catch { } 
        }

        #region 事件
        /// <summary>
        /// Closes with Cancel without saving plan fields. Paper and logo choices already saved by
        /// their buttons remain, and InitPrintPlan runs after Close.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            _posConfigBc.InitPrintPlan();
        }

        #region 商品选择
        /// <summary>
        /// Also wired to the list label's Click. The dialog receives the working list by reference.
        /// Afterwards the label is rebuilt from that list in black Small text, even if the list is
        /// now empty.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            var frmGoodsPrintConfig = new FrmGoodsPrintConfig();
            frmGoodsPrintConfig.PosPrintPlanGoodrs = _posPrintPlanGoodrs;
            frmGoodsPrintConfig.setpostion();
            frmGoodsPrintConfig.ShowDialog();
            metroLabel2.Text = "";
            metroLabel2.ForeColor = Color.Black;
            metroLabel2.FontSize =MetroFramework.MetroLabelSize.Small;
            foreach (var posPrintPlanGoodr in _posPrintPlanGoodrs)
            {
                if (posPrintPlanGoodr.idtype == 1 && posPrintPlanGoodr.idtype != null)
                {
                    metroLabel2.Text += posPrintPlanGoodr.choosename + "；";
                }
            }
        }


        #endregion

        #region 打印机
        private void ComPort_SelectedValueChanged(object sender, EventArgs e)
        {
            // Brings the paper, margin and logo controls in line with the newly selected printer.
            // A null selection highlights 58mm, shows the left margin and highlights 否 for the
            // logo.
            var value = ComPort.SelectedItem;
          
            var selectProbe = value as PosPrintInfo;
            // A PaperType of 1 means 80mm; any other value, including none, shows 58mm.
            if (selectProbe!=null&&selectProbe.PaperType == 1)
            {
                btn80.BackColor = Color.FromArgb(235, 125, 4);
                btn80.ForeColor = Color.White;
                btn58.BackColor = Color.FromArgb(224, 224, 224);
                btn58.ForeColor = Color.Black;
            }
            else
            {
                btn58.BackColor = Color.FromArgb(235, 125, 4);
                btn58.ForeColor = Color.White;
                btn80.BackColor = Color.FromArgb(224, 224, 224);
                btn80.ForeColor = Color.Black;
            }


            // The left-margin row is shown only for driver printers (PrintType 0) or when nothing
            // is selected.
            if (selectProbe != null && selectProbe.PrintType != 0)
            {
                metroLabel8.Visible = false;
                leftMarginMinus.Visible = false;
                leftMargin.Visible = false;
                leftMarginPlus.Visible = false;
            }
            else
            {
                metroLabel8.Visible = true;
                leftMarginMinus.Visible = true;
                leftMargin.Visible = true;
                leftMarginPlus.Visible = true;
            }
            // The logo buttons only reflect the row's flag here; nothing is saved.
            if (selectProbe != null && selectProbe.isPrintLogo)
            {
                btnIsLogo.BackColor = Color.FromArgb(235, 125, 4);
                btnIsLogo.ForeColor = Color.White;
                btnNoLogo.BackColor = Color.FromArgb(224, 224, 224);
                btnNoLogo.ForeColor = Color.Black;
            }
            else
            {
                btnNoLogo.BackColor = Color.FromArgb(235, 125, 4);
                btnNoLogo.ForeColor = Color.White;
                btnIsLogo.BackColor = Color.FromArgb(224, 224, 224);
                btnIsLogo.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 保存
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Each failed check shows a dialog and returns without touching data. The checks run
            // in this order: empty name, reserved name, then no printer.
            if (string.IsNullOrEmpty(textBox1.Text))
            {
                var content = "方案名称不能为空";
                var frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(content,false);
                frmConfirmDialog.ShowDialog();
                return;
            }
            #region 默认方案不可被修
            // For type 1, typing 默认方案 into an editable box is refused. The default plan itself has
            // a read-only box and passes.
            if (_sign==1&&textBox1.Text=="默认方案"&&!textBox1.ReadOnly)
            {
                var content = "方案名称不能为默认方案";
                var frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(content, false);
                frmConfirmDialog.ShowDialog();
                return;
            }
            #endregion
            var value = ComPort.SelectedItem;
            if (value==null)
            {
                var content = "请选择打印机";
                var frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(content,false);
                frmConfirmDialog.ShowDialog();
                return;
            }
            // Past the null check, a selection that is not a PosPrintInfo still gives a null
            // selectProbe, which the insert path checks below.
            var selectProbe = value as PosPrintInfo;
            string localid;

            #region 解决vs2010编译不通过
            // A GUID is generated on every save, but only the insert path uses it, as the new
            // plan's localid.
            localid = Guid.NewGuid().ToString();
            #endregion

            if (_isNew)
            {
                // If selectProbe is null on the insert path, nothing is written, but the method
                // still calls InitPrintPlan and closes with OK.
                if (selectProbe != null)
                {
                    _posPrintPlan.localid = localid;
                    _posPrintPlan.plantype = _sign;
                    _posPrintPlan.planname = textBox1.Text;
                    _posPrintPlan.posprintid = selectProbe.PrintID;
                    _posPrintPlan.printtype = selectProbe.PrintType;
                    _posPrintPlan.papertype = selectProbe.PaperType;
                    // The counter labels are parsed with Convert.ToInt32. Only the +/- buttons
                    // change them, always to integer text.
                    _posPrintPlan.leftmargin = Convert.ToInt32(leftMargin.Text);
                    _posPrintPlan.bottomblank = Convert.ToInt32(bottonRow.Text);
                    //【新增打印配置（账单、厨打单、配送单）】
                    if (btnPrintBill.IsChecked)
                    {
                        _posPrintPlan.isPrintBill = 1;
                    }
                    else
                    {
                        _posPrintPlan.isPrintBill = 0;
                    }
                    if (btnPrintDelivery.IsChecked)
                    {
                        _posPrintPlan.isPrintDelivery = 1;
                    }
                    else
                    {
                        _posPrintPlan.isPrintDelivery = 0;
                    }
                    // A ticked auto-add box is stored as 0 and an unticked one as 1, the reverse
                    // of the bill and delivery flags.
                    if (cbIsAutoAddPrint.Checked)
                    {
                        _posPrintPlan.isAutoAddPaint = 0;
                    }
                    else
                    {
                        _posPrintPlan.isAutoAddPaint = 1;
                    }                    
                    //打印方案保存
                    _posConfigBc.InsertPosPrintPlan(_posPrintPlan);
                    //打印方案与商品关联保存
                    foreach (var posPrintPlanGoodr in _posPrintPlanGoodrs)
                    {
                        // Links picked in this session have no localid yet. They get a fresh one,
                        // plus this plan's localid as newplanid. Links that already carry a
                        // localid are inserted with their fields unchanged.
                        if (string.IsNullOrEmpty(posPrintPlanGoodr.localid))
                        {
                            posPrintPlanGoodr.localid = Guid.NewGuid().ToString();
                            posPrintPlanGoodr.newplanid = localid;
                        }
                        _posConfigBc.InsertPosPrintPlanGoodsR(posPrintPlanGoodr);
                    }
                }
            }
            else
            {
                // The update path keeps the existing localid and overwrites the other plan fields
                // from the form. iscancle and IsPrintOtherOrder were already set by their buttons.
                _posPrintPlan.plantype = _sign;
                _posPrintPlan.planname = textBox1.Text;
                _posPrintPlan.posprintid = selectProbe.PrintID;
                _posPrintPlan.printtype = selectProbe.PrintType;
                _posPrintPlan.papertype = selectProbe.PaperType;
                _posPrintPlan.leftmargin = Convert.ToInt32(leftMargin.Text);
                _posPrintPlan.bottomblank = Convert.ToInt32(bottonRow.Text);
                //【修改打印配置（账单、厨打单、配送单）】
                if (btnPrintBill.IsChecked)
                {
                    _posPrintPlan.isPrintBill = 1;
                }
                else
                {
                    _posPrintPlan.isPrintBill = 0;
                }
                if (btnPrintDelivery.IsChecked)
                {
                    _posPrintPlan.isPrintDelivery = 1;
                }
                else
                {
                    _posPrintPlan.isPrintDelivery = 0;
                }
                if (cbIsAutoAddPrint.Checked)
                {
                    _posPrintPlan.isAutoAddPaint = 0;
                }
                else
                {
                    _posPrintPlan.isAutoAddPaint = 1;
                }                      
                //打印方案修改
                _posConfigBc.UpdatePosPrintPlan(_posPrintPlan);
                //打印方案与商品关联保存
                _posConfigBc.DeletePosPrintPlanGoodsR(_posPrintPlanGoodrs, _posPrintPlan);
                // The second delete call gets the loaded snapshot together with the current list.
                // It runs only when links were loaded for this plan.
                if (_oldPlanGoodrs!=null&&_oldPlanGoodrs.Count>0)
                {
                    _posConfigBc.DeletePosPrintPlanGoodsR(_oldPlanGoodrs, _posPrintPlanGoodrs);
                }
            }
            // Print plans are reloaded before the form closes with OK, on both the insert and the
            // update path.
            _posConfigBc.InitPrintPlan();
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region 底部空格设置
        private void bottonRowMinus_Click(object sender, EventArgs e)
        {
            // The bottom-blank count stops at 0: from 1 it goes to 0, and at 0 this check returns
            // early. The plus button has no upper limit.
            if (Convert.ToInt32(bottonRow.Text) < 1)
            {
                return;
            }
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) - 1).ToString();
        }

        private void bottonRowplus_Click(object sender, EventArgs e)
        {
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) + 1).ToString();
        }
        #endregion

        #region 左边距设置

        private void leftMarginMinus_Click(object sender, EventArgs e)
        {
            // The check runs before the decrement, so the margin can reach -5. At -4 the test -4 <
            // -4 fails and the value becomes -5, where the next click returns. The plus button has
            // no upper limit.
            if (Convert.ToInt32(leftMargin.Text) < -4)
            {
                return;
            }
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) - 1).ToString();
        }

        private void leftMarginPlus_Click(object sender, EventArgs e)
        {
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) + 1).ToString();
        }
        #endregion

        #region 纸张选择

        /// <summary>
        /// Sets 58mm (PaperType 0) on the selected row and updates the button colours. It then
        /// writes the same choice to the matching config entry for its PrintType and saves the
        /// whole PosConfig as JSON at once, separately from the plan's save button. A null
        /// selection does nothing.
        /// </summary>
        private void btn58_Click(object sender, EventArgs e)
        {
            var value = ComPort.SelectedItem;
            var selectProbe = value as PosPrintInfo;
            if (selectProbe!=null)
            {
                selectProbe.PaperType = 0;
                selectProbe.IsPaperChosed = true;
                btn58.BackColor = Color.FromArgb(235, 125, 4);
                btn58.ForeColor = Color.White;
                btn80.BackColor = Color.FromArgb(224, 224, 224);
                btn80.ForeColor = Color.Black;
                if (selectProbe.PrintType == 0)
                {
                    var driverPrint = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Find(p => p.PrintID == selectProbe.PrintID);
                    if (driverPrint!=null)
                    {
                        driverPrint.PaperType = 0;
                        driverPrint.IsChoosePaperType = true;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }

                else if (selectProbe.PrintType == 1)
                {
                    var comPort = CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint.Find(p => p.ID == selectProbe.PrintID);
                    if (comPort != null)
                    {
                        // COM and web entries store the paper type as the string 0 or 1, which
                        // SetInit turns back into a number with Convert.ToInt32.
                        comPort.type = "0";
                        comPort.IsPaperChoosed = true;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }
                else if (selectProbe.PrintType == 2)
                {
                   var webPrint=    CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint.Find(p => p.ID == selectProbe.PrintID);
                   if (webPrint!=null)
                   {
                       // Unlike the driver and COM branches, no paper-chosen flag is set for web
                       // entries.
                       webPrint.type = "0";
                       var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                       _posConfigBc.SavePosConfig(objToJsonString);
                   }
                }
            }
        }

        /// <summary>
        /// Same steps as btn58_Click, but for 80mm, writing PaperType 1 and the string 1.
        /// </summary>
        private void btn80_Click(object sender, EventArgs e)
        {
            var value = ComPort.SelectedItem;
            var selectProbe = value as PosPrintInfo;
            if (selectProbe != null)
            {
                selectProbe.PaperType = 1;
                selectProbe.IsPaperChosed = true;
                btn80.BackColor = Color.FromArgb(235, 125, 4);
                btn80.ForeColor = Color.White;
                btn58.BackColor = Color.FromArgb(224, 224, 224);
                btn58.ForeColor = Color.Black;
                if (selectProbe.PrintType == 0)
                {
                    var driverPrint = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Find(p => p.PrintID == selectProbe.PrintID);
                    if (driverPrint != null)
                    {
                        driverPrint.PaperType = 1;
                        driverPrint.IsChoosePaperType = true;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }

                else if (selectProbe.PrintType == 1)
                {
                    var comPort = CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint.Find(p => p.ID == selectProbe.PrintID);
                    if (comPort != null)
                    {
                        comPort.type = "1";
                        comPort.IsPaperChoosed = true;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }
                else if (selectProbe.PrintType == 2)
                {
                    var webPrint = CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint.Find(p => p.ID == selectProbe.PrintID);
                    if (webPrint != null)
                    {
                        webPrint.type = "1";
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }
            }
        }
        #endregion

        #region 打印机参数设置
        private void printConfig_Click(object sender, EventArgs e)
        {
            // Opens the printer parameter dialog modally. ComPort's printer list is not rebuilt
            // after it closes.
            var frmPrintParaConfig = new FrmPrintParaConfig();
            frmPrintParaConfig.SetInit();
            frmPrintParaConfig.ShowDialog();
        }
        #endregion

        #region 是否使用
        private void btnUseOk_Click(object sender, EventArgs e)
        {
            // Only changes _posPrintPlan.iscancle in memory. The value reaches storage through the
            // insert or update in btnAdd_Click.
            btnUseOk.BackColor=Color.FromArgb(235,125,4);
            btnUseOk.ForeColor = Color.White;
            btnUseCancel.BackColor = Color.FromArgb(224, 224, 224);
            btnUseCancel.ForeColor = Color.Black;
            _posPrintPlan.iscancle = false;

        }

        private void btnUseCancel_Click(object sender, EventArgs e)
        {
            btnUseCancel.BackColor = Color.FromArgb(235, 125, 4);
            btnUseCancel.ForeColor = Color.White;
            btnUseOk.BackColor = Color.FromArgb(224, 224, 224);
            btnUseOk.ForeColor = Color.Black;
            _posPrintPlan.iscancle =true;
        }
        #endregion

        #region 打印Logo

        private void downloadLogo()
        {
            // Turns on logo printing for the selected driver printer and makes sure LOGO.jpg
            // exists under SystemFilePath.DirData, downloading the tenant's configured image when
            // it is missing. The flag is saved to PosConfig first; the later failure branches set
            // it to false only on the in-memory objects.
            var value = ComPort.SelectedItem;
            var selectProbe = value as PosPrintInfo;
            if (selectProbe != null)
            {
                // Only driver printers (PrintType 0) are handled. For other types nothing happens
                // and no message is shown.
                if (selectProbe.PrintType == 0)
                {
                   var posConfigUtil = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Find(p => p.PrintID == selectProbe.PrintID);
                    if (posConfigUtil!=null)
                    {
                        posConfigUtil.isPrintgLogo = true;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                        //已经保存成功，检查本地目录是否存在Logo
                        string filePath = SystemFilePath.DirData+@"\LOGO.jpg";
                        // If a local file already exists, it is reused without contacting the
                        // server.
                        if (File.Exists(filePath))
                        {
                            selectProbe.isPrintLogo = true;
                            posConfigUtil.isPrintgLogo = true;
                            btnIsLogo.BackColor = Color.FromArgb(235, 125, 4);
                            btnIsLogo.ForeColor = Color.White;
                            btnNoLogo.BackColor = Color.FromArgb(224, 224, 224);
                            btnNoLogo.ForeColor = Color.Black;
                            return;
                        }
                        else
                        {
                            //读取当前的租户ID
                           var  getcompany = PosApi.GetLogo(CurrUserLogin.PosTenantId);
                           // The response is read as data.tenant.imgUrl. A missing tenant object
                           // is reported as a network problem.
                           JObject getSettleObj = PosApi.JsonToJobject(getcompany);
                           JObject getDataPage2 = (JObject)getSettleObj["data"];
                           JObject getTenant = (JObject)getDataPage2["tenant"];
                           if (getTenant != null)
                           {
                               string strimgurl = (string)getTenant["imgUrl"];
                               if (!string.IsNullOrEmpty(strimgurl))
                               {
                                   // DownPic appends imgUrl to PosServiceConfig.PosPicHome. If the
                                   // download fails, DownPic shows its own message where it has
                                   // one, and the logo buttons stay as they were.
                                   bool IsDown = DownPic(strimgurl, SystemFilePath.DirData);
                                   if ( IsDown)
                                   {
                                       string content = "设置成功";
                                       var frmConfirmDialog = new FrmConfirmDialog();
                                       frmConfirmDialog.SetInit(content, false);
                                       frmConfirmDialog.ShowDialog();
                                       selectProbe.isPrintLogo = true;
                                       posConfigUtil.isPrintgLogo = true;
                                       btnIsLogo.BackColor = Color.FromArgb(235, 125, 4);
                                       btnIsLogo.ForeColor = Color.White;
                                       btnNoLogo.BackColor = Color.FromArgb(224, 224, 224);
                                       btnNoLogo.ForeColor = Color.Black;
                                       return;
                                   }
                               }
                               else
                               {
                                   string content = "云平台没有设置LOGO，请到后台进行设置";
                                   var frmConfirmDialog = new FrmConfirmDialog();
                                   frmConfirmDialog.SetInit(content, false);
                                   frmConfirmDialog.ShowDialog();
                                   selectProbe.isPrintLogo = false;
                                   posConfigUtil.isPrintgLogo = false;
                                   return;
                               }
                           }
                           else
                           {
                               string content = "请检查网络连接";
                               var frmConfirmDialog = new FrmConfirmDialog();
                               frmConfirmDialog.SetInit(content, false);
                               frmConfirmDialog.ShowDialog();
                               selectProbe.isPrintLogo = false;
                               posConfigUtil.isPrintgLogo = false;
                               return;
                           }
                        }
                    }
                }
            }
            else
            {
                // Shown when ComPort has no selection or the selection is not a PosPrintInfo.
                string content = "请设置打印机";
                var frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(content, false);
                frmConfirmDialog.ShowDialog();
            }
        }
        private void btnIsLogo_Click(object sender, EventArgs e)
        {
            // Every click runs the whole check-or-download sequence again.
            downloadLogo();
        }



        /// <summary> 
        /// 下载云平台LOGO图片并保存到本地 
        /// </summary> 
        /// <param name="PicSourceUrl">远程图片url</param> 
        /// <param name="filePath">保存本地路径</param> 
        /// <returns></returns> 
        public static bool DownPic(string PicSourceUrl, string filePath)
        {
            System.Net.WebResponse response = null;
            // The request address is PosServiceConfig.PosPicHome followed by the relative URL, and
            // that full address is logged. filePath is a directory, and the file written is always
            // named LOGO.jpg.
            System.Net.WebRequest request = System.Net.WebRequest.Create(PosServiceConfig.PosPicHome + PicSourceUrl);
            WXLog.Debug("Logo路径为："+PosServiceConfig.PosPicHome + PicSourceUrl);

            try
            {
                // Only WebException is caught here. A message dialog is shown for ConnectFailure,
                // NameResolutionFailure, ProtocolError, ReceiveFailure, Timeout and UnknownError;
                // every other status returns false with no message.
                response = request.GetResponse();
            }
            catch (System.Net.WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.CacheEntryNotFound:
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        string content = "与服务器链接失败，请检查网络设置";
                        var frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit(content, false);
                        frmConfirmDialog.ShowDialog();
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                        break;
                    case WebExceptionStatus.KeepAliveFailure:
                        break;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        string content1 = "未找到服务器，请检查网络设置";
                        var frmConfirmDialog1 = new FrmConfirmDialog();
                        frmConfirmDialog1.SetInit(content1, false);
                        frmConfirmDialog1.ShowDialog();
                        break;
                    case WebExceptionStatus.Pending:
                        break;
                    case WebExceptionStatus.PipelineFailure:
                        break;
                    case WebExceptionStatus.ProtocolError:
                        string content2 = "网络地址不通,请检查后台LOGO图片配置";
                        var frmConfirmDialog2 = new FrmConfirmDialog();
                        frmConfirmDialog2.SetInit(content2, false);
                        frmConfirmDialog2.ShowDialog();
                        break;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        break;
                    case WebExceptionStatus.ReceiveFailure:
                        string content3 = "远程服务器未响应";
                        var frmConfirmDialog3 = new FrmConfirmDialog();
                        frmConfirmDialog3.SetInit(content3, false);
                        frmConfirmDialog3.ShowDialog();
                        break;
                    case WebExceptionStatus.RequestCanceled:
                        break;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        break;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        break;
                    case WebExceptionStatus.SecureChannelFailure:
                        break;
                    case WebExceptionStatus.SendFailure:
                        break;
                    case WebExceptionStatus.ServerProtocolViolation:
                        break;
                    case WebExceptionStatus.Success:
                        break;
                    case WebExceptionStatus.Timeout:
                        string content4 = "服务器请求超时,请重试";
                        var frmConfirmDialog4 = new FrmConfirmDialog();
                        frmConfirmDialog4.SetInit(content4, false);
                        frmConfirmDialog4.ShowDialog();
                        break;
                    case WebExceptionStatus.TrustFailure:
                        break;
                    case WebExceptionStatus.UnknownError:
                        string content5 = "发生未知错误";
                        var frmConfirmDialog5 = new FrmConfirmDialog();
                        frmConfirmDialog5.SetInit(content5, false);
                        frmConfirmDialog5.ShowDialog();
                        break;
                    default:
                        break;
                }
                // Every WebException path ends here with false, after any dialog has been closed.
                return false;
            }
            Stream input = response.GetResponseStream();
            // FileMode.Create replaces any existing LOGO.jpg.
            FileStream output = new FileStream(filePath + @"\LOGO.jpg", FileMode.Create, FileAccess.Write);
            try
            {
                // Copies the body in 512-byte chunks until Read returns 0. If each read fills the
                // buffer, a 1300-byte image takes reads of 512, 512 and 276 bytes.
                byte[] buffer = new byte[512];
                int r = 0;
                while ((r = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, r);
                }
                // On success the objects are closed here, and the finally block repeats these
                // calls on both the success and the failure path.
                output.Close();
                output.Dispose();
                input.Close();
                input.Dispose();
                response.Close();
            }
            catch (System.Exception)
            {

                // A failure while copying returns false, and the finally block still closes all
                // three objects.
                return false;
            }
            finally
            {
                if (output != null)
                {
                    output.Close();
                    output.Dispose();
                }
                if (input != null)
                {
                    input.Close();
                    input.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            // True is returned only after the whole body has been written and closed.
            return true;
        } 
        /// <summary>
        /// 不打印Logo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoLogo_Click(object sender, EventArgs e)
        {
            // Clears the logo flag on the selected row for any printer type, but only driver
            // printers have the change saved to PosConfig. LOGO.jpg is left on disk.
            var value = ComPort.SelectedItem;
            var selectProbe = value as PosPrintInfo;
            if (selectProbe != null)
            {
                selectProbe.isPrintLogo = false;
                btnNoLogo.BackColor = Color.FromArgb(235, 125, 4);
                btnNoLogo.ForeColor = Color.White;
                btnIsLogo.BackColor = Color.FromArgb(224, 224, 224);
                btnIsLogo.ForeColor = Color.Black;

                if (selectProbe.PrintType == 0)
                {
                    var posConfigUtil = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Find(p => p.PrintID == selectProbe.PrintID);
                    if (posConfigUtil != null)
                    {
                        posConfigUtil.isPrintgLogo = false;
                        var objToJsonString = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                        _posConfigBc.SavePosConfig(objToJsonString);
                    }
                }
            }
        }
        #endregion

        #region 禁用启用厨打单

        private void btnCanPrintChu_Click(object sender, EventArgs e)
        {
            // The kitchen-order option is stored as 0 for 启用 and 1 for 禁用. Like the enable toggle,
            // it is saved only through btnAdd_Click.
            btnCanPrintChu.BackColor = Color.FromArgb(235, 125, 4);
            btnCanPrintChu.ForeColor = Color.White;
            btnCancelPrintChu.BackColor = Color.FromArgb(224, 224, 224);
            btnCancelPrintChu.ForeColor = Color.Black;
            _posPrintPlan.IsPrintOtherOrder = 0;
        }

        private void btnCancelPrintChu_Click(object sender, EventArgs e)
        {
            btnCancelPrintChu.BackColor = Color.FromArgb(235, 125, 4);
            btnCancelPrintChu.ForeColor = Color.White;
            btnCanPrintChu.BackColor = Color.FromArgb(224, 224, 224);
            btnCanPrintChu.ForeColor = Color.Black;
            _posPrintPlan.IsPrintOtherOrder = 1;
        }

        #endregion
        #region 是否启用电子发票
        private void btnIsInvoice_Click(object sender, EventArgs e)
        {
            // The notice about opening the service first is always shown. If no electronic invoice
            // serial is configured, the method then stops.
            string content = "使用电子发票，请预先开通";
            var frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit(content, false);
            frmConfirmDialog.ShowDialog();

            if (string.IsNullOrEmpty(ElectronicInvoiceUtil.ElectronicInvoiceSn))
            {
                return;
            }
           
            // Invoice parameters are fetched again only when none are cached or the cached code is
            // not 0000.
            if (ElectronicInvoiceUtil.InvoiceParamsObject==null||ElectronicInvoiceUtil.InvoiceParamsObject.code!="0000")
            {
                ElectronicInvoiceUtil.InvoiceParamsObject =PosApi.JsonToObject<GetInvoiceParamsClass>(PosApi.GetInvoiceParams());
            }

            // On code 0000, the isprintQr option is saved as 1 and the global flag is set. Any
            // other result leaves the buttons unchanged.
            if (ElectronicInvoiceUtil.InvoiceParamsObject != null && ElectronicInvoiceUtil.InvoiceParamsObject.code == "0000")
            {
                _posConfigBc.SaveOpt("isprintQr", "1");
                ElectronicInvoiceUtil.isprintQr = true;
                btnIsInvoice.BackColor = Color.FromArgb(235, 125, 4);
                btnIsInvoice.ForeColor = Color.White;
                btnNoInvoice.BackColor = Color.FromArgb(224, 224, 224);
                btnNoInvoice.ForeColor = Color.Black;
            }
        }

        private void btnNoInvoice_Click(object sender, EventArgs e)
        {
            // Turning invoices off needs no check. The option and the global flag are written at
            // once, not with the plan.
            _posConfigBc.SaveOpt("isprintQr", "0");
            ElectronicInvoiceUtil.isprintQr = false;
            btnNoInvoice.BackColor = Color.FromArgb(235, 125, 4);
            btnNoInvoice.ForeColor = Color.White;
            btnIsInvoice.BackColor = Color.FromArgb(224, 224, 224);
            btnIsInvoice.ForeColor = Color.Black;
        }


        #endregion
        #region 是否打印结账单和配送单
        private void btnPrintBill_Click_1(object sender, EventArgs e)
        {
            // Flips IsChecked and the colours together. btnAdd_Click saves IsChecked as
            // isPrintBill, and the colours only show that state.
            if (btnPrintBill.IsChecked)
            {
                btnPrintBill.BackColor = Color.FromArgb(224, 224, 224);
                btnPrintBill.ForeColor = Color.Black;
                btnPrintBill.IsChecked = false;
                
            }
            else
            {
                btnPrintBill.BackColor = Color.FromArgb(235, 125, 4);
                btnPrintBill.ForeColor = Color.White;
                btnPrintBill.IsChecked = true;
            }
        }
        private void btnPrintDelivery_Click_1(object sender, EventArgs e)
        {
            // The same toggle for the delivery slip, saved as isPrintDelivery.
            if (btnPrintDelivery.IsChecked)
            {
                btnPrintDelivery.BackColor = Color.FromArgb(224, 224, 224);
                btnPrintDelivery.ForeColor = Color.Black;
                btnPrintDelivery.IsChecked = false;
             
            }
            else
            {
                btnPrintDelivery.BackColor = Color.FromArgb(235, 125, 4);
                btnPrintDelivery.ForeColor = Color.White;
                btnPrintDelivery.IsChecked = true;
            }
        }
        #endregion
        #endregion
    }
}
