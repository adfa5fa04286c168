/*
 * Runs a full-screen window for printing price tags. The operator picks a local printer, picks or
 * edits a label template, builds a list of goods and packages with print counts, and sends that
 * list to PosPrintController.printTagInfo. SetInit must run after Tag holds the DriverPrint and
 * after the constructor has made the handle. It fills the printer combo, wires the return button,
 * creates the PrintConfigController over metroPanel5 and draws the first preview. The controller's
 * current PosPrintPlan drives the preview, edit, delete and print paths, and each of them rereads
 * that plan's tags through PosConfigBC.checkTagConfig. The grid and _posPrintPlanGoodrs are kept
 * in step through the hidden id in column 4: barcode search and the goods dialog add entries, and
 * the grid's delete button removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 标价签打印
    /// </summary>
    public class FrmPriceTagPrintConfig : Form
    {
        private BillPrintS _billPrintS, _oldBillPrintS;
        /// <summary>
        /// Sends the print job in btnPrint_Click. It is created in SetInit, so printing needs
        /// SetInit to have run.
        /// </summary>
        private PosPrintController posPrintController;
        /// <summary>
        /// Reads tag configs and deletes or reloads print plans. It is created in SetInit, before
        /// any path that redraws the preview uses it.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Draws the template buttons into metroPanel5 and holds the current PosPrintPlan. The
        /// preview, edit, delete and print paths all read that plan.
        /// </summary>
        private PrintConfigController _printConfigController;
        /// <summary>
        /// Filled from Tag in SetInit.
        /// </summary>
        private DriverPrint _driverPrint;
        private PosSale posSaleView;
        private List<PosSaleDetail> posSaleDetailView;
        private List<PosSalePayment> salePaymentsView;
        private List<PosSaleGoodsSpec> saleGoodsSpecView;
        /// <summary>
        /// Used by the barcode search to filter matches by menu, apply promotion checks and show a
        /// pick list when several items match.
        /// </summary>
        public TradeProdBC _tradeProdBC = new TradeProdBC();
        /// <summary>
        /// The constructor builds the controls and the handle but loads no data. Printers,
        /// templates and the preview all come from SetInit.
        /// </summary>
        public FrmPriceTagPrintConfig()
        {
            InitializeComponent();
            // SetInit fills the printer list through Invoke, which needs the window handle; the print
            // settings hub calls SetInit before it shows the form.
            CreateHandle();
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        public void SetInit()
        {
            // The caller must put the DriverPrint into Tag before calling SetInit.
            _driverPrint = Tag as DriverPrint;//打印机信息
            // Bounds of the screen that holds this form. The empty rectangle assigned first is
            // replaced at once.
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int sw = rect.Width;
            int sh = rect.Height;
            // The size is fixed whatever the screen. On an 800 x 600 screen, Left works out as
            // (800 - 1024) / 2 = -112, so the window starts off screen.
            Width = 1024;
            Height = 768;
            // This centres a 1024 x 768 window. On a 1920 x 1080 screen, Left is 448 and Top is
            // 156.
            Left = (sw - Width) / 2;
            Top = (sh - Height) / 2;

            // Created here, before checkTagConfig is used further down this method.
            _posConfigBc = new PosConfigBC();

            #region 获取系统打印
            // The printer list is built inside Invoke, which needs the form's window handle.
            // SetInit must therefore run after the handle exists.
            _posPrintInfo = new List<PosPrintInfo>();

            //获取驱动打印机名
            Invoke(new MethodInvoker(() =>
            {
                // CheckDrive always leaves _tempdriverprits as a list, possibly empty, so the
                // Count check below never meets null.
                CheckDrive();

                int num = 0;
                // With no printers, the combo is bound to an empty list and SelectedItem stays
                // null when printing.
                if (_tempdriverprits.Count > 0)
                {
                    foreach (TempDriverPrint dp in _tempdriverprits)
                    {
                        num = num + 1;
                        PosPrintInfo posPrintInfo = new PosPrintInfo();


                        // SN numbers the printers from 1 in the order the system lists them.
                        posPrintInfo.SN = num.ToString();
                        posPrintInfo.PrintID = dp.PrintID;
                        posPrintInfo.PrintName = dp.PrintName;
                        // PrintType 0 and the port text mark every entry as a driver printer.
                        // Paper type and the paper-choice flag are copied from CheckDrive, which
                        // sets them to 0 and false.
                        posPrintInfo.PrintType = 0;
                        posPrintInfo.PrintPort = "驱动打印";
                        posPrintInfo.PrintStatus = dp.Status;
                        posPrintInfo.PaperType = dp.PaperType;
                        // Every listed printer is shown as enabled. Status comes from the single
                        // query in CheckDrive.
                        posPrintInfo.IsInUse = "已启用";
                        posPrintInfo.IsPaperChosed = dp.IsChoosePaperType;

                        _posPrintInfo.Add(posPrintInfo);
                    }
                }
                // ValueMember is PrintName, but the whole PosPrintInfo stays available as
                // SelectedItem for printing.
                metroDriverSelect.DataSource = _posPrintInfo;
                metroDriverSelect.ValueMember = "PrintName";


            }));

            #endregion
            // The top bar is set up after the printer list is built. Its return button closes the
            // screen through ReturnClick.
            posTopView1.toptitle.Text = "标价签打印";
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;


            // A new empty list on every SetInit. The goods dialog, the search, the grid and the
            // delete button all work on this one object.
            _posPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
            // The left column takes a third of pnlFill's width. At the designer width of 1036 that
            // is 345.
            metroPanel8.Width = pnlFill.Width / 3;
            // The controller places its template buttons in metroPanel5. Clicks on them come back
            // through Btn0Click to metroButton1_Click, which either opens the template editor or
            // redraws the preview.
            _printConfigController = new PrintConfigController(metroPanel5, 3);
            _printConfigController.Btn0Click += metroButton1_Click;

            printPreview1.BackColor = Color.White;
            posPrintController = new PosPrintController();

            // Each tag config of the current plan becomes a PosPrintTagSize. A null field falls
            // back to 0 or false, while a non-null value must convert to Int16 or Boolean, or the
            // call throws.
            List<PosPrintTagConfig> postaglists = _posConfigBc.checkTagConfig(_printConfigController.PosPrintPlan.localid);
            // With no configs, prinytags keeps its designer value of null here. metroButton1_Click
            // and EditBtn_Click instead assign an empty list.
            if (postaglists != null && postaglists.Count > 0)
            {
                List<PosPrintTagSize> posprintjson = new List<PosPrintTagSize>();
                foreach (PosPrintTagConfig pr in postaglists)
                {
                    PosPrintTagSize postag = new PosPrintTagSize
                                                 {
                                                     rowId = pr.localid,
                                                     name = pr.name,
                                                     topDistance = pr.topDistance == null ? 0 : Convert.ToInt16(pr.topDistance),
                                                     leftDistance = pr.leftDistance == null ? 0 : Convert.ToInt16(pr.leftDistance),
                                                     barCode = pr.barCode,
                                                     heightM = pr.heightM == null ? 0 : Convert.ToInt16(pr.heightM),
                                                     widthM = pr.widthM == null ? 0 : Convert.ToInt16(pr.widthM),
                                                     fontsize = pr.size == null ? 0 : Convert.ToInt16(pr.size),
                                                     isBold = pr.isBold == null ? false : Convert.ToBoolean(pr.isBold),
                                                     isBargraph = pr.isBargraph == null ? false : Convert.ToBoolean(pr.isBargraph),
                                                     str = pr.autoTxt
                                                 };
                    posprintjson.Add(postag);
                }
                // The preview draws whatever list it is given. The sizing below does not depend on
                // the tags.
                printPreview1.prinytags = posprintjson;
            }

            // Each label unit is drawn as 4 pixels, so a 60 x 40 label gives a preview of 240 x
            // 160. Convert.ToInt16 throws if a size is not numeric or is above 32767.
            printPreview1.Height = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableHeight)) * 4;
            printPreview1.Width = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableWidth)) * 4;
            // Anything wider than 280 is forced to 280 x 200 whatever its proportions. An 80 x 50
            // label would be 320 x 200, so it becomes 280 x 200.
            if (printPreview1.Width > 280)
            {
                printPreview1.Width = 280;
                printPreview1.Height = 200;
            }
            // The preview is centred across the panel and placed a third of the way down, with at
            // least 6 pixels at each edge. With the panel at its designer size of 511 x 462 and a
            // 240 x 160 preview, Left is (511 - 240) / 2 = 135 and Top is (462 - 160) / 3 = 100.
            printPreview1.Left =
                metroPanel6.Width - printPreview1.Width >= 6 ? (metroPanel6.Width - printPreview1.Width) / 2 : 6;
            printPreview1.Top = metroPanel6.Height - printPreview1.Height >= 6 ? (metroPanel6.Height - printPreview1.Height) / 3 : 6;
            
        }
        /// <summary>
        /// Handles the top bar's return button and is wired in SetInit, not in the designer.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            // Closing the screen also kills every running process named ScreenKeyboard, not only
            // one started here.
            Close();
            //关闭键盘

            Process[] myproc = Process.GetProcessesByName("ScreenKeyboard");
            for (int j = 0; j < myproc.Length; j++)
            {
                bool flag = myproc[j].ProcessName.Equals("ScreenKeyboard");
                if (flag)
                {
                    myproc[j].Kill();
                }
            }
        }
        /// <summary>
        /// 判断打印机状态
        /// </summary>
        void CheckDrive()
        {
            // Each installed printer becomes one TempDriverPrint, in the order GetLocalPrinters
            // returns them.
            List<string> strings = PrinterUtility.GetLocalPrinters();
            if (strings.Count > 0)
            {
                _tempdriverprits = new List<TempDriverPrint>();
                foreach (string str in strings)
                {
                    TempDriverPrint tempDriverPrint = new TempDriverPrint();
                    // PrintID is a fresh Guid on every call, so it is not stable between openings
                    // of this screen.
                    tempDriverPrint.PrintID = Guid.NewGuid().ToString();
                    tempDriverPrint.PrintName = str;
                    // Paper type 0 and no paper choice are fixed defaults that SetInit copies into
                    // PosPrintInfo.
                    tempDriverPrint.PaperType = 0;
                    tempDriverPrint.IsChoosePaperType = false;
                    _tempdriverprits.Add(tempDriverPrint);
                }
            }
            else
            {
                // The list is never left null, even when no local printer exists.
                _tempdriverprits = new List<TempDriverPrint>();
            }

            // Status is filled in a second pass, so one status query runs per listed printer.
            foreach (TempDriverPrint tp in _tempdriverprits)
            {
                // Status is queried once per printer name and is not refreshed afterwards.
                tp.Status = PrinterUtility.GetPrinterStatus(tp.PrintName);
            }
        }
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            // The grid is emptied and rebuilt from the list after the dialog closes. Rows typed in
            // beforehand reappear only if their entries are still in the list.
            metroGridOrderInfo.Rows.Clear();
            // The dialog is modal, so the rebuild below runs only after it closes.
            FrmGoodsPrintConfig f = new FrmGoodsPrintConfig();
            // The dialog receives the same list object, so anything it adds or removes is already
            // in _posPrintPlanGoodrs when it closes.
            f.PosPrintPlanGoodrs = _posPrintPlanGoodrs;
            f.setpostion();
            f.ShowDialog();
            // The lambda numbers rows 1, 2, 3 and so on over idtype 1 entries only. For example,
            // entries with idtypes 1, 2, 1 give two rows numbered 1 and 2.
            Action<List<PosPrintPlanGoodr>> aaa = s =>
                {
                    int i = 0;
                    s.ForEach(g =>
                        {
                            // Only entries with idtype 1 become rows. Other entries stay in the
                            // list but are not shown, and row numbers count only the shown ones.
                            if (g.idtype == 1)
                            {
                                i++;
                                string barcode = string.Empty;
                                // Goods are looked up first by chooseid, and only goods rows carry
                                // a barcode.
                                Goods good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == g.chooseid);
                                if (good != null)
                                {
                                    barcode = good.barcode;
                                    // The five values fill number, barcode, name, count and the
                                    // hidden id. The sixth, the button column, shows its fixed
                                    // text by itself.
                                    string[] arrRow = { i.ToString(), barcode, g.choosename, (g.printNUM == null || g.printNUM == "") ? "1" : g.printNUM, good.id.ToString() };
                                    metroGridOrderInfo.Rows.Add(arrRow);
                                }
                                else
                                {
                                    // An id with no matching goods is looked up as a package.
                                    // Package rows show an empty barcode.
                                    Package pg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == g.chooseid);
                                    string[] arrRow2 = { i.ToString(), "", g.choosename, (g.printNUM == null || g.printNUM == "") ? "1" : g.printNUM, pg.id.ToString() };
                                    metroGridOrderInfo.Rows.Add(arrRow2);
                                }
                                // An empty count is stored as "1", so the list and the grid agree.
                                if (string.IsNullOrEmpty(g.printNUM)) g.printNUM = "1";
                            }
                        });
                };
            // The list is passed in explicitly, so the lambda only reads and updates printNUM on
            // the shared entries.
            aaa(_posPrintPlanGoodrs);
            // The last row is selected and scrolled into view only when there is more than one
            // row.
            if (metroGridOrderInfo.RowCount > 1)
            {
                metroGridOrderInfo.Rows[metroGridOrderInfo.RowCount - 1].Selected = true;
                this.metroGridOrderInfo.FirstDisplayedScrollingRowIndex = metroGridOrderInfo.RowCount - 1;
            }
        }
        /// <summary>
        /// Filled by CheckDrive with name, fresh Guid id and status for each local printer. SetInit
        /// turns it into _posPrintInfo.
        /// </summary>
        private List<TempDriverPrint> _tempdriverprits;
        /// <summary>
        /// Bound to metroDriverSelect, so its items are what printTagInfo receives as SelectedItem.
        /// </summary>
        private List<PosPrintInfo> _posPrintInfo;
        /// <summary>
        /// Entries chosen for printing. The grid shows only those with idtype 1, and each row finds
        /// its entry by the id text in column 4.
        /// </summary>
        private List<PosPrintPlanGoodr> _posPrintPlanGoodrs;
        /// <summary>
        /// 添加商品打印标签
        /// </summary>
        /// <param name="goodtem"></param>
        private void AddPosPrintPlanData(GoodTemp goodtem)
        {
            //检查是否重复添加
            bool isok = true;
            // The duplicate check looks only at grid rows, so list entries of other idtypes never
            // block an add. A goods item and a package with the same id count as duplicates
            // because both are compared by id alone.
            if (metroGridOrderInfo.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in metroGridOrderInfo.Rows)
                {
                    // Column 4 is the hidden colId cell, holding the goods or package id.
                    // Duplicate checks, print counts, count edits and row deletion all find their
                    // entry in _posPrintPlanGoodrs through this cell, so the column order must
                    // stay as the designer sets it.
                    string rowGoodsId = dr.Cells[4].Value.ToString();
                    // For example, an Id of 25 matches a row whose column 4 holds "25".
                    if (goodtem.Id.ToString() == rowGoodsId)
                    {
                        isok = false;
                    }
                }
            }
            if (isok)
            {
                PosPrintPlanGoodr posprintplangood = new PosPrintPlanGoodr();

                posprintplangood.chooseid = goodtem.Id;
                // idtype 1 marks a single item. Packages found by the search are stored the same
                // way, with the package id as chooseid.
                posprintplangood.idtype = 1;
                posprintplangood.choosename = goodtem.ProdName;

                _posPrintPlanGoodrs.Add(posprintplangood);

                // New entries leave printNUM unset, and the grid shows 1 for them. The row number
                // is one past the current row count.
                string[] arrRow = { (metroGridOrderInfo.RowCount + 1).ToString(), goodtem.BarCode, posprintplangood.choosename, (posprintplangood.printNUM == null || posprintplangood.printNUM == "") ? "1" : posprintplangood.printNUM, goodtem.Id.ToString() };

                metroGridOrderInfo.Rows.Add(arrRow);

                // The search box is cleared only on a successful add, so a rejected duplicate
                // leaves the scanned text in place.
                txt_search.Text = "";

                return;
            }
            // Reached only for a duplicate. Nothing is added to the list or the grid, and the
            // message needs confirmation before the operator can go on.
            string reasonC = "该商品已添加！";
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit(reasonC, false);
            frmConfirmDialog.ShowDialog(); 
        }
        /// <summary>
        /// Called through the controller's Btn0Click with the clicked button as obj. An argument
        /// that is not a MetroButton skips to the DeleteBtn check at the end.
        /// </summary>
        private void metroButton1_Click(object obj)
        {
            MetroButton tsb = obj as MetroButton;
            if (tsb != null)
            {
                // A button whose Tag is a string opens the template editor with no plan attached.
                // Any other button redraws the preview from the controller's current PosPrintPlan.
                if (tsb.Tag is string)
                {
                    FrmBarCodeOnPaint barCodeOnPaint = new FrmBarCodeOnPaint();
                    barCodeOnPaint.SetInit();
                    DialogResult dr = barCodeOnPaint.ShowDialog();
                    if (dr == DialogResult.OK)
                    {

                        // After the editor returns OK, InitBillView rebuilds the template buttons.
                        // The preview is not redrawn on this branch.
                        _printConfigController.InitBillView();
                    }
                }

                    #region 填充详细模块

                else
                {
                    // Same sizing rule as SetInit: 4 pixels per label unit, capped at 280 x 200,
                    // centred across metroPanel6 and placed a third of the way down.
                    printPreview1.Height = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableHeight)) * 4;
                    printPreview1.Width = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableWidth)) * 4;
                    if (printPreview1.Width > 280)
                    {
                        printPreview1.Width = 280;
                        printPreview1.Height = 200;
                    }
                    printPreview1.Left =
                        metroPanel6.Width - printPreview1.Width >= 6 ? (metroPanel6.Width - printPreview1.Width) / 2 : 6;
                    printPreview1.Top = metroPanel6.Height - printPreview1.Height >= 6 ? (metroPanel6.Height - printPreview1.Height) / 3 : 6;

                    // The tags are reread from the store on every click, so edits saved elsewhere
                    // show up here.
                    List<PosPrintTagConfig> postaglists = _posConfigBc.checkTagConfig(_printConfigController.PosPrintPlan.localid);

                    List<PosPrintTagSize> posprintjson = new List<PosPrintTagSize>();
                    if (postaglists != null && postaglists.Count > 0)
                    {
                        foreach (PosPrintTagConfig pr in postaglists)
                        {                 
                            PosPrintTagSize postag = new PosPrintTagSize
                                                         {
                                                             rowId = pr.localid,
                                                             name = pr.name,
                                                             topDistance = pr.topDistance == null ? 0 : Convert.ToInt16(pr.topDistance),
                                                             leftDistance = pr.leftDistance == null ? 0 : Convert.ToInt16(pr.leftDistance),
                                                             barCode = pr.barCode,
                                                             heightM = pr.heightM == null ? 0 : Convert.ToInt16(pr.heightM),
                                                             widthM = pr.widthM == null ? 0 : Convert.ToInt16(pr.widthM),
                                                             fontsize = pr.size == null ? 0 : Convert.ToInt16(pr.size),
                                                             isBold = pr.isBold == null ? false : Convert.ToBoolean(pr.isBold),
                                                             str = pr.autoTxt,
                                                             isBargraph = pr.isBargraph == null ? false : Convert.ToBoolean(pr.isBargraph)
                                                         };
                            posprintjson.Add(postag);
                        }
                    }
                    // Here the tag list is replaced even when empty, so a plan with no tags shows
                    // a blank preview.
                    printPreview1.prinytags = posprintjson;
                }
                #endregion
            }


            // Delete is enabled as soon as any plan of plantype 0 exists.
            List<PosPrintPlan> plL = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == 0);
            if (plL.Count > 0)
            {
                DeleteBtn.Enabled = true;
            }
        }
        private void EditBtn_Click(object sender, EventArgs e)
        {
            // Without a selected plan name there is nothing to edit.
            if (string.IsNullOrEmpty(_printConfigController.PosPrintPlan.planname)) return;
            // The editor is opened with the current plan in Tag, unlike the template-button path,
            // which passes no plan.
            FrmBarCodeOnPaint barCodeOnPaint = new FrmBarCodeOnPaint();
            // The editor receives the current plan through Tag.
            barCodeOnPaint.Tag = _printConfigController.PosPrintPlan;
            barCodeOnPaint.SetInit();
            DialogResult dr = barCodeOnPaint.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The tags and size are read after InitBillView, so they come from the plan the
                // controller holds once it has rebuilt.
                _printConfigController.InitBillView();
                // The tags are read for the plan the controller holds after InitBillView, which is
                // the plan passed to the editor only if the controller keeps the same selection.
                List<PosPrintTagConfig> postaglists = _posConfigBc.checkTagConfig(_printConfigController.PosPrintPlan.localid);

                List<PosPrintTagSize> posprintjson = new List<PosPrintTagSize>();
                if (postaglists != null && postaglists.Count > 0)
                {
                    foreach (PosPrintTagConfig pr in postaglists)
                    {
                        PosPrintTagSize postag = new PosPrintTagSize
                        {
                            rowId = pr.localid,
                            name = pr.name,
                            topDistance = pr.topDistance == null ? 0 : Convert.ToInt16(pr.topDistance),
                            leftDistance = pr.leftDistance == null ? 0 : Convert.ToInt16(pr.leftDistance),
                            barCode = pr.barCode,
                            heightM = pr.heightM == null ? 0 : Convert.ToInt16(pr.heightM),
                            widthM = pr.widthM == null ? 0 : Convert.ToInt16(pr.widthM),
                            fontsize = pr.size == null ? 0 : Convert.ToInt16(pr.size),
                            isBold = pr.isBold == null ? false : Convert.ToBoolean(pr.isBold),
                            isBargraph = pr.isBargraph == null ? false : Convert.ToBoolean(pr.isBargraph),
                            str = pr.autoTxt
                        };
                        posprintjson.Add(postag);
                    }
                }
                // Assigned even when empty, so a plan whose tags were all removed shows a blank
                // preview.
                printPreview1.prinytags = posprintjson;
                printPreview1.Height = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableHeight)) * 4;
                printPreview1.Width = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableWidth)) * 4;
                if (printPreview1.Width > 280)
                {
                    printPreview1.Width = 280;
                    printPreview1.Height = 200;
                }
                printPreview1.Left =
                    metroPanel6.Width - printPreview1.Width >= 6 ? (metroPanel6.Width - printPreview1.Width) / 2 : 6;
                printPreview1.Top = metroPanel6.Height - printPreview1.Height >= 6 ? (metroPanel6.Height - printPreview1.Height) / 3 : 6;
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            // Without a selected plan name there is nothing to delete.
            if (string.IsNullOrEmpty(_printConfigController.PosPrintPlan.planname)) return;
            FrmConfirmDialog cof = new FrmConfirmDialog();
            // Nothing is deleted unless the dialog returns OK.
            cof.SetInit("是否确认删除当前打印方案？");
            DialogResult dr = cof.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The plan is removed and the plan data reloaded before the view is rebuilt. After
                // that, the preview follows whichever plan the controller now holds.
                _posConfigBc.DeletePosPrintPlan(_printConfigController.PosPrintPlan.localid);
                _posConfigBc.InitPrintPlan();
                _printConfigController.InitBillView();
                printPreview1.Height = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableHeight)) * 4;
                printPreview1.Width = (Convert.ToInt16(_printConfigController.PosPrintPlan.lableWidth)) * 4;
                if (printPreview1.Width > 280)
                {
                    printPreview1.Width = 280;
                    printPreview1.Height = 200;
                }
                printPreview1.Left =
                    metroPanel6.Width - printPreview1.Width >= 6 ? (metroPanel6.Width - printPreview1.Width) / 2 : 6;
                printPreview1.Top = metroPanel6.Height - printPreview1.Height >= 6 ? (metroPanel6.Height - printPreview1.Height) / 3 : 6;

                // Unlike the edit path, an empty tag list here leaves the old tags in the preview,
                // because prinytags is assigned only inside the if.
                List<PosPrintTagConfig> postaglists = _posConfigBc.checkTagConfig(_printConfigController.PosPrintPlan.localid);
                if (postaglists != null && postaglists.Count > 0)
                {
                    List<PosPrintTagSize> posprintjson = new List<PosPrintTagSize>();
                    foreach (PosPrintTagConfig pr in postaglists)
                    {
                        PosPrintTagSize postag = new PosPrintTagSize
                        {
                            rowId = pr.localid,
                            name = pr.name,
                            topDistance = pr.topDistance == null ? 0 : Convert.ToInt16(pr.topDistance),
                            leftDistance = pr.leftDistance == null ? 0 : Convert.ToInt16(pr.leftDistance),
                            barCode = pr.barCode,
                            heightM = pr.heightM == null ? 0 : Convert.ToInt16(pr.heightM),
                            widthM = pr.widthM == null ? 0 : Convert.ToInt16(pr.widthM),
                            fontsize = pr.size == null ? 0 : Convert.ToInt16(pr.size),
                            isBold = pr.isBold == null ? false : Convert.ToBoolean(pr.isBold),
                            isBargraph = pr.isBargraph == null ? false : Convert.ToBoolean(pr.isBargraph),
                            str = pr.autoTxt
                        };
                        posprintjson.Add(postag);
                    }
                    printPreview1.prinytags = posprintjson;
                }

                // Delete is disabled once no plan of plantype 3 is left.
                List<PosPrintPlan> plL = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == 3);
                if (plL.Count == 0)
                {
                    DeleteBtn.Enabled = false;
                }
            }
        }

        private void metroGridOrderInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column index is read before any other check, so a double-click on any other
            // column does nothing.
            int currentCol = metroGridOrderInfo.CurrentCellAddress.X;
            // The column is taken from the current cell, not from the event arguments.
            if (currentCol == 3)
            {
                var OSVersion = Environment.OSVersion;
                // Platform Win32NT with version 6.1 is Windows 7. The on-screen keyboard is
                // started only there, and only for the print-count column.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && OSVersion.Version.Major == 6 && OSVersion.Version.Minor == 1)
                {
                    // The keyboard executable is looked for in the application root. If the file
                    // is missing, nothing starts and no message appears.
                    string lastKeyboard = Path.Combine(SystemFilePath.DirRoot, "ScreenKeyboard.exe");
                    if (File.Exists(lastKeyboard))
                    {
                        bool isopen = false;
                        // Any running process with this name counts as open, whoever started it.
                        foreach (Process pro in Process.GetProcessesByName("ScreenKeyboard")) //获取本机的键盘进程 
                        {
                            bool flag = pro.ProcessName.Equals("ScreenKeyboard");
                            if (flag)
                            {
                                isopen = true;
                            }
                        }
                        // The keyboard is started only if no ScreenKeyboard process is already
                        // running, so repeated double-clicks do not open several.
                        if (!isopen)
                            Process.Start(lastKeyboard);
                    }
                }
            }
        }

        /// <summary>
        /// 准备打印打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The message is shown, but the method does not return here.
            if (_printConfigController.PosPrintPlan == null)
            {
                WindowsControl.ShowTextWindows("请先选择打印方案！");
            }
            if (metroGridOrderInfo.Rows.Count > 0)
            {
                // Builds one rowInfo per grid row in grid order, carrying the id from column 4 and
                // the count from column 3.
                List<rowInfo> rowlist = new List<rowInfo>();
                for (int i = 0; i < metroGridOrderInfo.Rows.Count; i++)
                {
                    rowInfo _rowinfo = new rowInfo();

                    // Column 4 holds text on every row because each row added by this form
                    // includes the id.
                    _rowinfo.goodsId = metroGridOrderInfo.Rows[i].Cells[4].Value.ToString();
                    try
                    {
                        // The editor accepts only digits, so the likely failures are an empty cell
                        // or a value above 32767, such as "40000". Both fall back to 1. "0" passes
                        // through unchanged as 0.
                        _rowinfo.printCount = Convert.ToInt16(metroGridOrderInfo.Rows[i].Cells[3].Value.ToString());
                    }
                    catch
                    {
                        _rowinfo.printCount = 1;
                    }
                    rowlist.Add(_rowinfo);
                }


                // SelectedItem is the PosPrintInfo bound in SetInit, not just the printer name.
                posPrintController.printTagInfo(metroDriverSelect.SelectedItem, _printConfigController.PosPrintPlan, rowlist);
                return;
            }
            // Reached only when the grid has no rows.
            WindowsControl.ShowTextWindows(this, "请先选择需要打印的商品！");
        }

        private void metroGridOrderInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a RowIndex of -1 and are ignored. A cell with a null value also
            // stops here.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && metroGridOrderInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                var obj = metroGridOrderInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // "删除" is the delete button's text, which the button column supplies as the cell
                // value.
                if (obj == "删除")
                {
                    // The id is read before the row is removed, because the removal below would
                    // shift the rows.
                    string goodsid = metroGridOrderInfo.Rows[e.RowIndex].Cells[4].Value.ToString();
                    // Ids are compared as strings because the id is read back from the grid cell
                    // text.
                    _posPrintPlanGoodrs.RemoveAll(v => v.chooseid.ToString() == goodsid);

                    // Packages are not looked up here, so deleting a package row removes only
                    // entries that carry the package's own id.
                    Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(v => v.id.ToString() == goodsid);

                    if (goods != null)
                    {
                        // Deleting a goods row also removes any list entry for its category and
                        // for that category's parent. This way a category picked in the list
                        // dialog does not stay behind.
                        _posPrintPlanGoodrs.RemoveAll(v => v.idtype != 1 && v.chooseid.ToString() == goods.catid.ToString());
                        Category cat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Find(v => v.id.ToString() == goods.catid.ToString());
                        // A parentid of -1 means the category has no parent, so there is nothing
                        // further to remove.
                        if (cat != null && cat.parentid != -1)
                        {
                            _posPrintPlanGoodrs.RemoveAll(v => v.idtype != 1 && v.chooseid.ToString() == cat.parentid.ToString());
                        }
                    }

                    // The row is removed after the list, so row numbers in column 0 are not
                    // renumbered.
                    metroGridOrderInfo.Rows.Remove(metroGridOrderInfo.Rows[e.RowIndex]);
                }
            }
        }

        /// <summary>
        /// Runs each time a cell starts editing. The type-name check keeps the button column and
        /// any other cell type out.
        /// </summary>
        private void metroGridOrderInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell.GetType().Name == "DataGridViewTextBoxCell") //判断是否是指定类型
            {  //判断当前单元格索引是否是要修改的列
                // Only the print-count editor gets the digit filter and the sync to printNUM.
                if (dataGridView.CurrentCell.RowIndex != -1 && dataGridView.CurrentCell.ColumnIndex == 3)
                {
                    // A text box cell edits through a TextBox control, so the cast succeeds for
                    // column 3.
                    TextBox textBox = e.Control as TextBox;
                    textBox.KeyPress += new KeyPressEventHandler(alllabel_KeyPress); //给当前对象添加KeyPress事件
                    textBox.TextChanged += new EventHandler(chengNumTextchange);  //给当前修改对象添加ValueChanged事件
                }
            }
        }

        /// <summary>
        /// Hooked only to the print-count editor by metroGridOrderInfo_EditingControlShowing.
        /// Pasted text does not raise KeyPress, so it is not filtered here.
        /// </summary>
        private void alllabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 8 is Backspace and 48 to 57 are the digits 0 to 9. Every other typed character is
            // rejected.
            if (e.KeyChar != 8)  //按下的是数字键还是功能键
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                    e.Handled = true;  //如不是，将该事件取消
            }
        }

        private void chengNumTextchange(object sender, EventArgs e)
        {
            // The sender is the grid's editing control. Its row index, not the current cell, picks
            // the row whose id is used.
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = sender as DataGridViewTextBoxEditingControl;
            if (dataGridViewTextBoxEditingControl != null)
            {
                string goodsid = metroGridOrderInfo.Rows[dataGridViewTextBoxEditingControl.EditingControlRowIndex].Cells[4].Value.ToString();
                // Every keystroke writes the text to the first list entry with this row's id. An
                // empty box is stored as "1".
                PosPrintPlanGoodr planGoodr = _posPrintPlanGoodrs.Find(v => v.chooseid.ToString() == goodsid);
                if (planGoodr != null)
                    planGoodr.printNUM = dataGridViewTextBoxEditingControl.EditingControlFormattedValue.ToString() == "" ? "1" : dataGridViewTextBoxEditingControl.EditingControlFormattedValue.ToString();

                // Writing "1" back changes the text, which raises TextChanged again. That second
                // pass stores "1" in printNUM and then stops because the text is no longer empty.
                if (dataGridViewTextBoxEditingControl.EditingControlFormattedValue.ToString() == "")
                {
                    // An emptied editor is refilled with "1", so the cell never holds an empty
                    // count.
                    dataGridViewTextBoxEditingControl.EditingControlFormattedValue = "1";
                }
            }
        }

        /// <summary>
        /// Runs on first show, after SetInit has filled the form.
        /// </summary>
        private void FrmPriceTagPrintConfig_Load(object sender, EventArgs e)
        {
            metroPanel1.BackColor = Color.FromArgb(247, 247, 247);

            // The search box takes focus so that scanner input lands there straight away.
            txt_search.Focus();
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a lookup, so other keys type into the box as usual and an empty
            // box does nothing.
            if (e.KeyCode == Keys.Return)
            {
                
                string text = txt_search.Text;
                if (!string.IsNullOrEmpty(text))
                {
                    // Barcode and code must match exactly, while the mnemonic is compared
                    // case-insensitively. Goods and packages are searched with the same text, so
                    // one entry can find both.
                    List<Goods> goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.barcode == text || v.goodscode == text || v.mnemonic.ToUpper() == text.ToUpper()).ToList();
                    List<Package> packages = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.barCode == text || v.packagecode == text || v.mnemonic.ToUpper() == text.ToUpper()).ToList();
                    GoodTemp goodTemp = new GoodTemp();

                    #region 判断是否有满折或满赠促销 如果有 查询商品时判断是否包含在小计范围内
                    // Runs on every non-empty Enter, before the match list is built, even when
                    // nothing matches.
                    ReadAllOpt.RepeatCheckPromotion();
                    #endregion

                    // -999 marks "nothing picked". Only a positive id leads to
                    // AddPosPrintPlanData.
                    int prodId = -999;
                    List<GoodTemp> prods = new List<GoodTemp>();
                    List<GoodTemp> newProdPromotion = new List<GoodTemp>();


                    // Goods matches get a promotion check and their own unit name.
                    if (goods.Count > 0)
                    {
                        foreach (Goods good in goods)
                        {
                            // A Menu_Id of zero or less means no menu is in force, so every match
                            // is kept. Otherwise only goods that pass CheckMenu are kept.
                            if ((CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0) || _tradeProdBC.CheckMenu(good))//判断商品是否是该菜品的商品
                            {
                                var goodTemp1 = new GoodTemp(good);
                                _tradeProdBC.CheckPromotion(goodTemp1);
                                goodTemp1.UnitName = good.goodsunitname;
                                prods.Add(goodTemp1);
                            }
                        }
                    }

                    if (packages.Count > 0)
                    {
                        foreach (Package package in packages)
                        {
                            if ((CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0) || _tradeProdBC.CheckMenu_package(package))//判断商品是否是该菜品的商品
                            {
                                // Package matches get the fixed unit 份 and no promotion check.
                                var goodTemp1 = new GoodTemp(package);
                                goodTemp1.UnitName = "份";
                                prods.Add(goodTemp1);
                            }
                        }
                    }

                    // When no match survives the menu filter, a message is shown and the search
                    // text stays in the box for correction.
                    if (prods.ToList().Count == 0) //查询不到商品推出
                    {
                        string reasonC = "未查询到商品！";
                        FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit(reasonC, false);
                        frmConfirmDialog.ShowDialog(); return;
                    }

                    // Several matches go through the pick list. For example, 3 matches are sorted
                    // by GoodScode and all offered.
                    if (prods.ToList().Count > 1)
                    {
                        List<GoodTemp> prodnew = new List<GoodTemp>();
                        // With ten or more matches, only the first 10 in lookup order are kept
                        // before sorting by GoodScode. With 14 matches, the last 4 are never
                        // offered.
                        if (prods.ToList().Count < 10)
                        {
                            prodnew = prods.ToList().OrderBy(p => p.GoodScode).ToList();
                        }
                        else
                        {
                            prodnew = prods.ToList().GetRange(0, 10).OrderBy(p => p.GoodScode).ToList();
                        }

                        // GetProdIDNew reports the picked id through prodId. If it leaves the
                        // value at -999, the check below adds nothing.
                        _tradeProdBC.GetProdIDNew(prodnew, ref prodId);

                        // The picked id is mapped back to its GoodTemp in prods, the full match
                        // list.
                        GoodTemp goodtmp = prods.FindAll(v => v.Id == prodId).FirstOrDefault() ??
                                           newProdPromotion.FindAll(v => v.Id == prodId).FirstOrDefault();

                        goodTemp = goodtmp;
                    }
                    else
                    {
                        // A single match is added directly, without showing a selection list.
                        prodId = prods.ToList().FirstOrDefault().Id;
                        goodTemp = prods.ToList().FirstOrDefault();
                    }

                    if (prodId > 0)
                    {

                        // AddPosPrintPlanData does the duplicate check and clears the search box
                        // only on a successful add.
                        AddPosPrintPlanData(goodTemp);

                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer component container. Child controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The left panel holds the template buttons, Edit and Delete, and the
        /// preview area. The right panel holds the printer combo, the add and print buttons, the
        /// search box and the goods grid. The grid's column order is what the code's Cells[3] and
        /// Cells[4] rely on: number, barcode, name, count, hidden id, delete button.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlFill = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroGridOrderInfo = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewButtonColumn();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.txt_search = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroDriverSelect = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.btnAddGood = new MetroFramework.Controls.MetroButton();
            this.btnPrint = new MetroFramework.Controls.MetroButton();
            this.metroPanel8 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel6 = new MetroFramework.Controls.MetroPanel();
            this.printPreview1 = new belbebex.wpos.App.Components.PosConfig.View.PrintTagPreview();
            this.metroPanel10 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel5 = new System.Windows.Forms.Panel();
            this.metroPanel11 = new MetroFramework.Controls.MetroPanel();
            this.EditBtn = new MetroFramework.Controls.MetroButton();
            this.DeleteBtn = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.pnlFill.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridOrderInfo)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.metroPanel8.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel6.SuspendLayout();
            this.metroPanel10.SuspendLayout();
            this.metroPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.metroPanel4);
            this.pnlFill.Controls.Add(this.metroPanel8);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new System.Drawing.Point(0, 55);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1036, 725);
            this.pnlFill.TabIndex = 1;
            this.pnlFill.UseCustomBackColor = true;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.metroPanel4.Controls.Add(this.metroPanel3);
            this.metroPanel4.Controls.Add(this.metroPanel1);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(551, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(485, 725);
            this.metroPanel4.TabIndex = 6;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.metroGridOrderInfo);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 70);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(485, 655);
            this.metroPanel3.TabIndex = 5;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroGridOrderInfo
            // 
            this.metroGridOrderInfo.AllowUserToAddRows = false;
            this.metroGridOrderInfo.AllowUserToDeleteRows = false;
            this.metroGridOrderInfo.AllowUserToResizeColumns = false;
            this.metroGridOrderInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.metroGridOrderInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridOrderInfo.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridOrderInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridOrderInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridOrderInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridOrderInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridOrderInfo.ColumnHeadersHeight = 50;
            this.metroGridOrderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGridOrderInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNum,
            this.colGoodBar,
            this.colGoodName,
            this.colPrintNum,
            this.colId,
            this.colOperation});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(195, 146, 88);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridOrderInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGridOrderInfo.EnableHeadersVisualStyles = false;
            this.metroGridOrderInfo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridOrderInfo.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridOrderInfo.Location = new System.Drawing.Point(0, 0);
            this.metroGridOrderInfo.MultiSelect = false;
            this.metroGridOrderInfo.Name = "metroGridOrderInfo";
            this.metroGridOrderInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridOrderInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridOrderInfo.RowHeadersVisible = false;
            this.metroGridOrderInfo.RowHeadersWidth = 20;
            this.metroGridOrderInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGridOrderInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGridOrderInfo.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGridOrderInfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroGridOrderInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 244, 198);
            this.metroGridOrderInfo.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.metroGridOrderInfo.RowTemplate.Height = 40;
            this.metroGridOrderInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridOrderInfo.ShowEditingIcon = false;
            this.metroGridOrderInfo.Size = new System.Drawing.Size(485, 655);
            this.metroGridOrderInfo.TabIndex = 4;
            this.metroGridOrderInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridOrderInfo_CellClick);
            this.metroGridOrderInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridOrderInfo_CellDoubleClick);
            this.metroGridOrderInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.metroGridOrderInfo_EditingControlShowing);
            // 
            // colNum
            // 
            this.colNum.HeaderText = "#";
            this.colNum.Name = "colNum";
            this.colNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoodBar
            // 
            this.colGoodBar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodBar.HeaderText = "商品条码";
            this.colGoodBar.Name = "colGoodBar";
            this.colGoodBar.ReadOnly = true;
            this.colGoodBar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoodName
            // 
            this.colGoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodName.HeaderText = "商品名称";
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.ReadOnly = true;
            this.colGoodName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintNum
            // 
            this.colPrintNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrintNum.HeaderText = "打印数量";
            this.colPrintNum.Name = "colPrintNum";
            this.colPrintNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colId
            // 
            this.colId.HeaderText = "";
            this.colId.Name = "colId";
            this.colId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colId.Visible = false;
            // 
            // colOperation
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 244, 198);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.colOperation.DefaultCellStyle = dataGridViewCellStyle6;
            this.colOperation.FillWeight = 60F;
            this.colOperation.HeaderText = "操作";
            this.colOperation.Name = "colOperation";
            this.colOperation.Text = "删除";
            this.colOperation.UseColumnTextForButtonValue = true;
            this.colOperation.Width = 75;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.White;
            this.metroPanel1.Controls.Add(this.txt_search);
            this.metroPanel1.Controls.Add(this.metroDriverSelect);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.Controls.Add(this.btnAddGood);
            this.metroPanel1.Controls.Add(this.btnPrint);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(485, 70);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txt_search
            // 
            this.txt_search.BackColor = System.Drawing.Color.White;
            this.txt_search.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txt_search.Lines = new string[0];
            this.txt_search.Location = new System.Drawing.Point(327, 18);
            this.txt_search.MaxLength = 32767;
            this.txt_search.Name = "txt_search";
            this.txt_search.PasswordChar = '\0';
            this.txt_search.PromptText = "扫码添加商品";
            this.txt_search.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_search.SelectedText = "";
            this.txt_search.SelectionLength = 0;
            this.txt_search.SelectionStart = 0;
            this.txt_search.Size = new System.Drawing.Size(129, 30);
            this.txt_search.TabIndex = 69;
            this.txt_search.UseCustomBackColor = true;
            this.txt_search.UseSelectable = true;
            this.txt_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyDown);
            // 
            // metroDriverSelect
            // 
            this.metroDriverSelect.FormattingEnabled = true;
            this.metroDriverSelect.ItemHeight = 24;
            this.metroDriverSelect.Location = new System.Drawing.Point(132, 18);
            this.metroDriverSelect.Name = "metroDriverSelect";
            this.metroDriverSelect.Size = new System.Drawing.Size(187, 30);
            this.metroDriverSelect.TabIndex = 68;
            this.metroDriverSelect.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Large;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.Black;
            this.metroLabel4.Location = new System.Drawing.Point(6, 21);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(132, 27);
            this.metroLabel4.TabIndex = 56;
            this.metroLabel4.Text = "打印机选择：";
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddGood.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnAddGood.BackgroundImageDown = null;
            this.btnAddGood.BackgroundImageUp = null;
            this.btnAddGood.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnAddGood.FontSize = MetroFramework.MetroButtonSize.Large;
            this.btnAddGood.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAddGood.ForeColor = System.Drawing.Color.White;
            this.btnAddGood.IsChecked = false;
            this.btnAddGood.IsShowBottomLine = false;
            this.btnAddGood.Location = new System.Drawing.Point(260, 15);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(102, 33);
            this.btnAddGood.TabIndex = 6;
            this.btnAddGood.Tag = " ";
            this.btnAddGood.Text = "添加商品";
            this.btnAddGood.UseCustomBackColor = true;
            this.btnAddGood.UseCustomForeColor = true;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnPrint.BackgroundImageDown = null;
            this.btnPrint.BackgroundImageUp = null;
            this.btnPrint.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnPrint.FontSize = MetroFramework.MetroButtonSize.Large;
            this.btnPrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsShowBottomLine = false;
            this.btnPrint.Location = new System.Drawing.Point(371, 15);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(102, 33);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Tag = " ";
            this.btnPrint.Text = "打印";
            this.btnPrint.UseCustomBackColor = true;
            this.btnPrint.UseCustomForeColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // metroPanel8
            // 
            this.metroPanel8.Controls.Add(this.metroPanel2);
            this.metroPanel8.Controls.Add(this.metroPanel10);
            this.metroPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel8.HorizontalScrollbarBarColor = true;
            this.metroPanel8.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel8.HorizontalScrollbarSize = 10;
            this.metroPanel8.Location = new System.Drawing.Point(0, 0);
            this.metroPanel8.Name = "metroPanel8";
            this.metroPanel8.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.metroPanel8.Size = new System.Drawing.Size(551, 725);
            this.metroPanel8.TabIndex = 5;
            this.metroPanel8.UseCustomBackColor = true;
            this.metroPanel8.VerticalScrollbarBarColor = true;
            this.metroPanel8.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel8.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroPanel6);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(20, 233);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.metroPanel2.Size = new System.Drawing.Size(511, 472);
            this.metroPanel2.TabIndex = 7;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel6
            // 
            this.metroPanel6.Controls.Add(this.printPreview1);
            this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel6.HorizontalScrollbarBarColor = true;
            this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel6.HorizontalScrollbarSize = 10;
            this.metroPanel6.Location = new System.Drawing.Point(0, 10);
            this.metroPanel6.Margin = new System.Windows.Forms.Padding(1);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new System.Drawing.Size(511, 462);
            this.metroPanel6.TabIndex = 5;
            this.metroPanel6.VerticalScrollbar = true;
            this.metroPanel6.VerticalScrollbarBarColor = true;
            this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel6.VerticalScrollbarSize = 10;
            // 
            // printPreview1
            // 
            this.printPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.printPreview1.Location = new System.Drawing.Point(120, 45);
            this.printPreview1.Name = "printPreview1";
            this.printPreview1.prinytags = null;
            this.printPreview1.Size = new System.Drawing.Size(220, 338);
            this.printPreview1.TabIndex = 2;
            // 
            // metroPanel10
            // 
            this.metroPanel10.BackColor = System.Drawing.Color.White;
            this.metroPanel10.Controls.Add(this.metroPanel5);
            this.metroPanel10.Controls.Add(this.metroPanel11);
            this.metroPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel10.HorizontalScrollbarBarColor = true;
            this.metroPanel10.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel10.HorizontalScrollbarSize = 10;
            this.metroPanel10.Location = new System.Drawing.Point(20, 0);
            this.metroPanel10.Margin = new System.Windows.Forms.Padding(1);
            this.metroPanel10.Name = "metroPanel10";
            this.metroPanel10.Size = new System.Drawing.Size(511, 233);
            this.metroPanel10.TabIndex = 6;
            this.metroPanel10.UseCustomBackColor = true;
            this.metroPanel10.VerticalScrollbarBarColor = true;
            this.metroPanel10.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel10.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.AutoScroll = true;
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel5.Location = new System.Drawing.Point(0, 70);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(511, 163);
            this.metroPanel5.TabIndex = 9;
            // 
            // metroPanel11
            // 
            this.metroPanel11.Controls.Add(this.EditBtn);
            this.metroPanel11.Controls.Add(this.DeleteBtn);
            this.metroPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel11.HorizontalScrollbarBarColor = true;
            this.metroPanel11.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel11.HorizontalScrollbarSize = 10;
            this.metroPanel11.Location = new System.Drawing.Point(0, 0);
            this.metroPanel11.Name = "metroPanel11";
            this.metroPanel11.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.metroPanel11.Size = new System.Drawing.Size(511, 70);
            this.metroPanel11.TabIndex = 8;
            this.metroPanel11.UseCustomBackColor = true;
            this.metroPanel11.VerticalScrollbarBarColor = true;
            this.metroPanel11.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel11.VerticalScrollbarSize = 10;
            // 
            // EditBtn
            // 
            this.EditBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditBtn.BackColor = System.Drawing.SystemColors.Control;
            this.EditBtn.BackgroundImageDown = null;
            this.EditBtn.BackgroundImageUp = null;
            this.EditBtn.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.EditBtn.IsChecked = false;
            this.EditBtn.IsShowBottomLine = false;
            this.EditBtn.Location = new System.Drawing.Point(230, 23);
            this.EditBtn.Name = "EditBtn";
            this.EditBtn.Size = new System.Drawing.Size(124, 31);
            this.EditBtn.TabIndex = 8;
            this.EditBtn.Text = "修改";
            this.EditBtn.UseCustomBackColor = true;
            this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteBtn.BackColor = System.Drawing.SystemColors.Control;
            this.DeleteBtn.BackgroundImageDown = null;
            this.DeleteBtn.BackgroundImageUp = null;
            this.DeleteBtn.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.DeleteBtn.IsChecked = false;
            this.DeleteBtn.IsShowBottomLine = false;
            this.DeleteBtn.Location = new System.Drawing.Point(378, 23);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(124, 31);
            this.DeleteBtn.TabIndex = 7;
            this.DeleteBtn.Text = "删除";
            this.DeleteBtn.UseCustomBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1036, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // FrmPriceTagPrintConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 780);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPriceTagPrintConfig";
            this.Text = "FrmBillPrintConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPriceTagPrintConfig_Load);
            this.pnlFill.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridOrderInfo)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.metroPanel8.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel6.ResumeLayout(false);
            this.metroPanel10.ResumeLayout(false);
            this.metroPanel11.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel pnlFill;
        private MetroFramework.Controls.MetroPanel metroPanel8;
        private MetroFramework.Controls.MetroPanel metroPanel10;
        private MetroFramework.Controls.MetroPanel metroPanel11;
        private MetroFramework.Controls.MetroButton EditBtn;
        /// <summary>
        /// Enabled in metroButton1_Click and disabled in DeleteBtn_Click depending on the plan
        /// types present.
        /// </summary>
        private MetroFramework.Controls.MetroButton DeleteBtn;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel6;
        /// <summary>
        /// Resized and moved by code on every plan change, so the designer size of 220 x 338 lasts
        /// only until SetInit runs.
        /// </summary>
        private belbebex.wpos.App.Components.PosConfig.View.PrintTagPreview printPreview1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnPrint;
        private MetroFramework.Controls.MetroButton btnAddGood;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        /// <summary>
        /// Bound to _posPrintInfo in SetInit, with PrintName as its value member.
        /// </summary>
        private MetroFramework.Controls.MetroComboBox metroDriverSelect;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        /// <summary>
        /// Rows mirror the idtype 1 entries of _posPrintPlanGoodrs and are rebuilt, appended to or
        /// removed by the add, search and delete paths.
        /// </summary>
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridOrderInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodName;
        /// <summary>
        /// Column 3. Its editor gets the digit filter and the printNUM sync, and its text is parsed
        /// when printing.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintNum;
        /// <summary>
        /// Column 4, hidden. It holds the goods or package id that links each row to its list
        /// entry.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        /// <summary>
        /// Column 5. Its fixed text 删除 is the value metroGridOrderInfo_CellClick matches.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn colOperation;
        /// <summary>
        /// A plain Panel with AutoScroll, handed to PrintConfigController for its template buttons.
        /// </summary>
        private System.Windows.Forms.Panel metroPanel5;
        /// <summary>
        /// Public, unlike the other controls. The Load handler gives it focus so that scanned codes
        /// land here.
        /// </summary>
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txt_search;
    }
}
