/*
 * Shows a dialog in which the user fills a package item by picking goods from each of its package
 * groups, then writes the picks and the added price back into that item. Load asks _tradeProdBc
 * for the package's groups and builds one row per group: a caption tile and a scrollable strip of
 * PackageChooseBtn controls, each tagged with a GoodTemp whose CodeId is the group id. Groups with
 * quantityrequired 0 are preselected into _goodses and _goodsesForce at their fixed quantity. In
 * other groups, the plus and minus buttons raise or lower Amount of entries in _goodses, keeping
 * the group total at or below quantityrequired, and lbChoice is rebuilt as a text summary after
 * each change. btnOK_Click checks every group's total, then stores the list, the summary and the
 * price in _packageTemp, puts it in Tag and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmPackageChoice : MetroForm
    {
        /// <summary>
        /// Source of package groups, group goods, goods and specs. The parameterless constructor
        /// leaves it null, so Load and the click handlers need the two-argument constructor.
        /// </summary>
        private TradeProdBC _tradeProdBc;
        private IContainer components;
        private MetroLabel lbChoice;
        private MetroPanel metroPanel1;
        private MetroPanel metroPanel2;
        private MetroButton btnOK;
        private MetroButton btnCancel;
        /// <summary>
        /// Current selection. Each entry's CodeId is the id of the group it came from, and Amount
        /// is its picked quantity. btnOK_Click hands this same list to the package item.
        /// </summary>
        private List<GoodTemp> _goodses = new List<GoodTemp>();
        /// <summary>
        /// Entries added automatically for groups with quantityrequired 0. GoodsChoiced refuses to
        /// remove any entry that is also in this list.
        /// </summary>
        private List<GoodTemp> _goodsesForce = new List<GoodTemp>();
        /// <summary>
        /// The package item being configured. Its Id selects the groups, and btnOK_Click writes the
        /// result into it.
        /// </summary>
        private GoodTemp _packageTemp = new GoodTemp();

        public FrmPackageChoice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The package's ProdName becomes the dialog caption.
        /// </summary>
        public FrmPackageChoice(TradeProdBC tradeProdBc, GoodTemp goodTemp)
        {
            InitializeComponent();
            Text = goodTemp.ProdName;
            _tradeProdBc = tradeProdBc;
            _packageTemp = goodTemp;
        }


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rows are laid out by hand: row n is 145 high at Top n*155+10, so rows sit at 10, 165,
        /// 320 and so on, and metroPanel1 scrolls when they overflow.
        /// </summary>
        private void FrmPackageChoice_Load(object sender, EventArgs e)
        {
            this.metroPanel1.Controls.Clear();
            metroPanel1.Width = 768;
            metroPanel1.Height = 537;
            lbChoice.Text = "已选商品：";
            List <PackageGroup> packageGroups = _tradeProdBc.GetPackageGroups(_packageTemp.Id);
            if (packageGroups.Count < 0)
            {
                return;
            }
            int top = 0;
            foreach (PackageGroup packageGroup in packageGroups)
            {
                MetroPanel metroPanel = new MetroPanel();
                metroPanel.Width = metroPanel1.Width;
                metroPanel.Height = 145;
                metroPanel.Top = top * 155 + 10;
                metroPanel.Left = 0;
                top++;
                // The goods count of the group appears in the tile caption, so it is fetched
                // before the tile is built.
                List<PackageGroupGoods> packageGroupGoodses = _tradeProdBc.GetPackageGroupGoodses(packageGroup.id);
                MetroButton metroTile = new MetroButton();
                metroTile.Width = 155;
                metroTile.Height = metroPanel.Height - 11;
                metroTile.Left = 0;
                metroTile.Top = 5;
                metroTile.FontSize = MetroButtonSize.Px20;
                metroTile.FontWeight = MetroButtonWeight.Regular;
                if (packageGroup.quantityrequired == 0)
                {
                    metroTile.Text = packageGroup.groupname;
                }
                else
                {
                    // For a group that needs picks, the caption's second line reads count + "选" +
                    // quantityrequired, e.g. 4选2 for four goods of which two are required.
                    metroTile.Text = packageGroup.groupname + Environment.NewLine + packageGroupGoodses.Count + "选" +
                                     packageGroup.quantityrequired;
                }
            
                metroPanel.Controls.Add(metroTile);
                metroPanel1.Controls.Add(metroPanel);
                int left = 0;
                if (packageGroupGoodses.Count > 0)
                {
                    // This local panel hides the metroPanel2 field, which is the bottom button
                    // bar. Its width is 768-155-10 = 603, widened to 613 when more than three
                    // goods make a scrollbar likely.
                    MetroPanel metroPanel2 = new MetroPanel();
                    metroPanel2.Width = metroPanel1.Width - metroTile.Width-10;
                    if (packageGroupGoodses.Count>3)
                    {
                        metroPanel2.Width = metroPanel2.Width+10;
                    }
                    
                    metroPanel2.Height = metroPanel.Height - 1;
                    metroPanel2.Top = 0;
                    metroPanel2.Left = metroTile.Width + 5;
                    metroPanel2.AutoScroll = true;
                    metroPanel2.HorizontalScrollbar = true;
                    metroPanel2.VerticalScrollbar = true;
                    foreach (PackageGroupGoods packageGroupGoodse in packageGroupGoodses)
                    {
                        PackageChooseBtn packageGroupGoodsBtn = new PackageChooseBtn();
                        // Buttons go left to right with a 10 pixel gap: index i sits at
                        // i*(Width+10)+10.
                        packageGroupGoodsBtn.Left = left*(packageGroupGoodsBtn.Width + 10) + 10;
                        left++;                        
                        packageGroupGoodsBtn.Top = 0;                   
                        packageGroupGoodsBtn.btnPic.FontSize = MetroButtonSize.Px16;
                        packageGroupGoodsBtn.btnPic.FontWeight = MetroButtonWeight.Regular;
                        packageGroupGoodsBtn.btnPic.ForeColor = Color.White;
                        packageGroupGoodsBtn.btnPic.UseCustomForeColor = true;
                        packageGroupGoodsBtn.txtnum.Text = "0";
                        Goods good = _tradeProdBc.GetGoods(packageGroupGoodse.goodsid);

                        if (good != null)
                        {
                            GoodTemp groupGood = new GoodTemp(good);
                            if (!string.IsNullOrEmpty(groupGood.StandardName))
                            {
                                // This branch runs only with a non-empty StandardName. A value of
                                // "0" keeps ProdName, and any other value gives goodsname plus the
                                // spec in brackets, e.g. Cola with Large gives Cola(Large).
                                groupGood.ProdName = string.IsNullOrEmpty(groupGood.StandardName) ||
                                                (!string.IsNullOrEmpty(groupGood.StandardName) && groupGood.StandardName.Equals("0"))
                                    ? groupGood.ProdName
                                    : good.goodsname + "(" + groupGood.StandardName + ")";

                            }                            
                            groupGood.UnitName = good.goodsunitname;
                            // CodeId links the entry back to its group. PlusClick, GoodsChoiced
                            // and btnOK_Click all total selections by it.
                            groupGood.CodeId = packageGroup.id;
                            // A group with no required count is fixed content: its goods are
                            // selected at once with the configured quantity, their plus and minus
                            // buttons are removed, and the counter shows that quantity.
                            if (packageGroup.quantityrequired == 0)
                            {
                                lbChoice.Text += good.goodsname + "；";
                                groupGood.Amount = packageGroupGoodse.quantity;
                                _goodses.Add(groupGood);
                                _goodsesForce.Add(groupGood);
                                packageGroupGoodsBtn.Controls.Remove(packageGroupGoodsBtn.btnplus);
                                packageGroupGoodsBtn.Controls.Remove(packageGroupGoodsBtn.btnsub);
                                packageGroupGoodsBtn.txtnum.Text = packageGroupGoodse.quantity.ToString();
                            }
                            packageGroupGoodsBtn.Tag = groupGood;
                            packageGroupGoodsBtn.btnPic.Text = good.goodsname + Environment.NewLine + "+¥" +
                                                               packageGroupGoodse.addprice + Environment.NewLine + "在售";
                            // AddPrice is the per-unit surcharge here. btnOK_Click later
                            // multiplies it by Amount.
                            groupGood.AddPrice = packageGroupGoodse.addprice;
                            packageGroupGoodsBtn.btnPic.Name = good.goodscode;
                            // The plus and minus buttons carry the same GoodTemp as the whole
                            // button, and their handlers read it from Tag.
                            packageGroupGoodsBtn.btnplus.Tag = groupGood;
                            packageGroupGoodsBtn.btnsub.Tag = groupGood;
                            packageGroupGoodsBtn.btnplus.MouseDown += PlusOrSubMouseDown;
                            packageGroupGoodsBtn.btnsub.MouseDown += PlusOrSubMouseDown;
                            packageGroupGoodsBtn.btnplus.MouseUp += PlusOrSubMouseUp;
                            packageGroupGoodsBtn.btnsub.MouseUp += PlusOrSubMouseUp;
                            packageGroupGoodsBtn.btnsub.Click += SubClick;
                            packageGroupGoodsBtn.btnplus.Click += PlusClick;
                            // With more than three goods the buttons are made 10 pixels shorter
                            // than otherwise, which leaves room for the strip's horizontal
                            // scrollbar.
                            if (packageGroupGoodses.Count > 3)
                            {
                                packageGroupGoodsBtn.Height = metroPanel2.Height - 12;
                            }
                            else
                            {
                                packageGroupGoodsBtn.Height = metroPanel2.Height - 2;
                            }

                            if (!string.IsNullOrEmpty(good.imagename))
                            {
                                good.imagename = "421.png";
                            }
                            try
                            {
                                // The _123 overlay is stretched over the lower part of _421,
                                // starting 25 pixels above the 60% mark. For a 100 pixel high
                                // image the target rectangle starts at y=35 and is 65 high.
                                Image image2 = Properties.Resources._421;
                                Image image = Properties.Resources._123;
                                using (Graphics g = Graphics.FromImage(image2))
                                {
                                    Size size = new Size(image2.Width, Convert.ToInt32(image2.Height * 0.4) + 25);
                                    Rectangle rectangle = new Rectangle(new Point(0, Convert.ToInt32(image2.Height * 0.6) - 25), size);
                                    g.DrawImage(image, rectangle, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                                }
                                packageGroupGoodsBtn.btnPic.BackgroundImage = image2;
                            }
                            catch (Exception ex)
                            {
                                // The fallback draws the same overlay over exactly the lower 40%,
                                // e.g. y=60 and 40 high for a 100 pixel image.
                                WXLog.Error("加载商品图片时出错：" + ex.ToString());  
                                Image image2 = Properties.Resources._421;
                                Image image = Properties.Resources._123;
                                using (Graphics g = Graphics.FromImage(image2))
                                {
                                    Size size = new Size(image2.Width, Convert.ToInt32(image2.Height * 0.4));
                                    Rectangle rectangle = new Rectangle(new Point(0, Convert.ToInt32(image2.Height * 0.6)), size);
                                    g.DrawImage(image, rectangle, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                                }
                                packageGroupGoodsBtn.btnPic.BackgroundImage = image2;
                            }

                            metroPanel2.Controls.Add(packageGroupGoodsBtn);
                        }
                    }
                    metroPanel.Controls.Add(metroPanel2);
                }
            }
            // Focus goes to OK so that Return confirms the dialog.
            btnOK.Focus();
        }

        private void mtclick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the pressed image while the mouse is down. The button kind is told apart only by
        /// whether its Name contains "plus". PlusOrSubMouseUp restores the released images.
        /// </summary>
        private void PlusOrSubMouseDown(object sender, MouseEventArgs e)
        {
            MetroCircularButton metroCircular=sender as MetroCircularButton;
            if (metroCircular.Name.Contains("plus"))
            {
                metroCircular.BackgroundImage = Properties.Resources.packageplus;
            }
            else
            {
                metroCircular.BackgroundImage = Properties.Resources.packagesub;
            }
        }
        private void PlusOrSubMouseUp(object sender, MouseEventArgs e)
        {
            MetroCircularButton metroCircular = sender as MetroCircularButton;
            if (metroCircular.Name.Contains("plus"))
            {
                metroCircular.BackgroundImage = Properties.Resources.packagepluss;
            }
            else
            {
                metroCircular.BackgroundImage = Properties.Resources.packagesubs;
            }
        }
        /// <summary>
        /// Adds one unit of the tagged good if its group total is still below quantityrequired.
        /// Otherwise it returns without changing the summary or the counter.
        /// </summary>
        private void PlusClick(object sender,EventArgs e)
        {

            var btn = sender as MetroCircularButton;
            if (btn != null)
            {
                GoodTemp good = btn.Tag as GoodTemp;
                // The group is looked up again by CodeId so the limit reflects current data. A
                // missing group ends the click.
                var packageGroup = _tradeProdBc.GetPackageGroup(good.CodeId);
                if (packageGroup == null)
                {
                    return;
                }

                // An entry is matched by goods Id, so a good already picked is counted up instead
                // of being listed twice.
                GoodTemp chosen = _goodses.Find(v => v.Id == good.Id);
                // The limit counts units, not entries. With quantityrequired 2 and entries of
                // Amount 1 and 1, the total is 2 and further plus clicks do nothing.
                int currencynum = Convert.ToInt32(_goodses.Where(x => x.CodeId == packageGroup.id).Sum(u => u.Amount));
                if (currencynum < packageGroup.quantityrequired)
                {
                    if (chosen != null)
                    {
                        chosen.Amount++;
                    }
                    else
                    {
                        // A first pick stores a copy made by PosApi.CopyToT rather than the
                        // button's Tag object, with its own RetailLocalId.
                        GoodTemp chosenCopy = PosApi.CopyToT<GoodTemp>(good, new GoodTemp());
                        chosenCopy.RetailLocalId = Guid.NewGuid().ToString();
                        _goodses.Add(chosenCopy);
                    }
                }
                else
                {
                    return;
                }

                // The summary is rebuilt from scratch: each entry's ProdName, then, if it has
                // specs, the "口味." marker, the business remark when CurrUserLogin.Bussiness is
                // "5", and the spec descriptions. Entries are separated by "；".
                lbChoice.Text = "已选商品：";

                foreach (GoodTemp goodTemp in _goodses)
                {
                    string goodStr = goodTemp.ProdName;
                    if (goodTemp.GoodsSpecsList == null)
                    {
                        goodTemp.GoodsSpecsList=new List<GoodsSpec>();
                    }
                    if (goodTemp.GoodsSpecsList.Count > 0)
                    {
                        goodStr += "口味.";
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            goodStr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                        }

                        foreach (var goodsSpec in goodTemp.GoodsSpecsList)
                        {
                            goodStr += goodsSpec.goodsspecdescription;
                        }
                    }
                    lbChoice.Text += goodStr + "；";
                }
                // The visible counter is the txtnum label among the sibling controls of the
                // clicked button, and it is raised by one to match Amount.
                foreach (var control in btn.Parent.Controls)
                {
                    if (control is MetroLabel)
                    {
                        MetroLabel metroLabel = control as MetroLabel;
                        if ("txtnum".Equals(metroLabel.Name))
                        {
                            metroLabel.Text = (Convert.ToInt32(metroLabel.Text) + 1).ToString();
                        }
                    }
                }
            }
            
    }
        /// <summary>
        /// Toggles the tagged GoodTemp in _goodses. Forced entries stay, and a new entry is added
        /// only while the group holds fewer entries than quantityrequired. This check counts
        /// entries, whereas PlusClick counts units.
        /// </summary>
        private void GoodsChoiced(object sender, EventArgs e)
        {
            var btn = sender as MetroButton;
            if (btn != null)
            {
                {
                    var good = btn.Tag as GoodTemp;
                    if (_goodses.Contains(good))
                    {
                        if (_goodsesForce.Contains(good))
                        {
                            return;
                        }
                        _goodses.Remove(good);
                    }
                    else if (good != null)
                    {
                        var packageGroup = _tradeProdBc.GetPackageGroup(good.CodeId);
                        if (packageGroup == null)
                        {
                            return;
                        }
                        if (_goodses.Count(x => x.CodeId == good.CodeId) < packageGroup.quantityrequired)
                        {
                            _goodses.Add(good);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            // The summary is rebuilt on every call, even when the sender is not a MetroButton.
            lbChoice.Text = "已选商品：";

            foreach (GoodTemp goodTemp in _goodses)
            {
                string goodStr = goodTemp.ProdName;
                if (goodTemp.GoodsSpecsList == null)
                {
                    goodTemp.GoodsSpecsList=new List<GoodsSpec>();
                }
                if (goodTemp.GoodsSpecsList.Count > 0)
                {
                    goodStr += "口味.";
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        goodStr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                    }

                    foreach (var goodsSpec in goodTemp.GoodsSpecsList)
                    {
                        
                        goodStr += goodsSpec.goodsspecdescription;
                    }
                }
                lbChoice.Text += goodStr + "；";

            }
           
        }

        /// <summary>
        /// Removes one unit of the tagged good, matched by goods Id. Exceptions are only logged,
        /// and the summary and counter are refreshed afterwards in any case.
        /// </summary>
        private void SubClick(object sender, EventArgs e)
        {
            var btn = sender as MetroCircularButton;
            if (btn != null)
            {
                var good = btn.Tag as GoodTemp;
                try
                {
                    var chosen = _goodses.Find(p => p.Id == good.Id);
                    if (chosen != null)
                    {
                        // An entry above 0 is decremented. An entry that is then at 0 is removed
                        // from the list.
                        if (chosen.Amount > 0)
                        {
                            chosen.Amount--;
                        }
                        if (chosen.Amount <= 0)
                        {
                            _goodses.Remove(chosen);
                        }
                    }
                }
                catch (Exception ex)  
                {
                    WXLog.Debug("减可选组商品时出现异常：" + ex.ToString());
                }

                lbChoice.Text = "已选商品：";

                foreach (GoodTemp goodTemp in _goodses)
                {
                    string goodStr = goodTemp.ProdName;
                    if (goodTemp.GoodsSpecsList == null)
                    {
                        goodTemp.GoodsSpecsList = new List<GoodsSpec>();
                    }
                    if (goodTemp.GoodsSpecsList.Count > 0)
                    {
                        goodStr += "口味.";
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            goodStr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                        }

                        foreach (var goodsSpec in goodTemp.GoodsSpecsList)
                        {
                            goodStr += goodsSpec.goodsspecdescription;
                        }
                    }
                    lbChoice.Text += goodStr + "；";

                }
                foreach (var control in btn.Parent.Controls)
                {
                    if (control is MetroLabel)
                    {
                        MetroLabel metroLabel = control as MetroLabel;
                        // The counter is lowered only while it is above 0, so repeated clicks
                        // leave it at 0, just as the entry is dropped once its Amount reaches 0.
                        if ("txtnum".Equals(metroLabel.Name) && Convert.ToInt32(metroLabel.Text)>0)
                        {
                            metroLabel.Text = (Convert.ToInt32(metroLabel.Text) - 1).ToString();
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Toggles a spec on the tagged good. The spec id is read from the button's Name, and
        /// Contains and Remove use GoodsSpec's equality.
        /// </summary>
        private void SpecChoiced(object sender, EventArgs e)
        {
            var btn = sender as MetroButton;
            if (btn != null)
            {
                GoodTemp good = btn.Tag as GoodTemp;
                if (good != null)
                {
                    var specList = good.GoodsSpecsList ?? new List<GoodsSpec>();
                    var gs = _tradeProdBc.GetGoodsSpec(Convert.ToInt32(btn.Name));
                    if (specList.Contains(gs))
                    {
                        specList.Remove(gs);
                    }
                    else
                    {
                        specList.Add(gs);
                    }
                    // Assigning the list back gives a good whose spec list was null a real list.
                    good.GoodsSpecsList = specList;
                    lbChoice.Text = "已选商品：";

                    foreach (GoodTemp goodTemp in _goodses)
                    {
                        string goodStr = goodTemp.ProdName;
                        if (goodTemp.GoodsSpecsList == null)
                        {
                            goodTemp.GoodsSpecsList = new List<GoodsSpec>();
                        }
                        if (goodTemp.GoodsSpecsList.Count > 0)
                        {
                            goodStr += "口味.";
                            if (CurrUserLogin.Bussiness == "5")
                            {
                                goodStr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                            }

                            foreach (var goodsSpec in goodTemp.GoodsSpecsList)
                            {
                                
                                goodStr += goodsSpec.goodsspecdescription;
                            }
                        }
                        lbChoice.Text += goodStr + "；";

                    }
                }

            }
        }

        /// <summary>
        /// An OK result already set makes this a no-op. Return fires both KeyDown and KeyUp, and a
        /// second pass would multiply AddPrice and raise SalePrice again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }
            // Groups are fetched again so that every group, including those without goods buttons,
            // is checked.
            List<PackageGroup> packageGroups = _tradeProdBc.GetPackageGroups(_packageTemp.Id);

            foreach (PackageGroup packageGroup in packageGroups)
            {
                int pickedCount = 0;
                // pickedCount stays 0 when the group has no selected entry, so a group with
                // quantityrequired 0 always passes.
                if (_goodses.Find(x => x.CodeId == packageGroup.id) != null)
                {
                    pickedCount = Convert.ToInt32(_goodses.Where(x => x.CodeId == packageGroup.id).Sum(u => u.Amount));
                }

                if (pickedCount < packageGroup.quantityrequired)
                {
                    // Checking stops at the first short group and the label shows the shortfall:
                    // with 3 required and 1 picked it reads groupname还需选2个.
                    lbChoice.Text = packageGroup.groupname + "还需选" + (packageGroup.quantityrequired - pickedCount) + "个";
                    return;
                }
            }
            _packageTemp.PackageNotice = lbChoice.Text;
            // The package item now holds the dialog's own list object, not a copy.
            _packageTemp.GoodTempsList = _goodses;
            foreach (GoodTemp goodTemp in _packageTemp.GoodTempsList)
            {
                // AddPrice becomes the line total. An entry with surcharge 2 and Amount 3 ends
                // with AddPrice 6 and adds 6 to the package's SalePrice.
                goodTemp.AddPrice = goodTemp.AddPrice*goodTemp.Amount;
                _packageTemp.SalePrice += goodTemp.AddPrice;
            }
            // Callers read the configured package from Tag after the dialog returns OK.
            Tag = _packageTemp;
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// Escape closes without a result. Return confirms, and the guard at the top of btnOK_Click
        /// stops the matching KeyUp from confirming a second time.
        /// </summary>
        private void FrmPackageChoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(this, System.EventArgs.Empty);
            }
        }

        private void FrmPackageChoice_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(this, System.EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed controls: the summary label, docked top and built hidden; the 768 wide
        /// scrolling area that Load fills; and a bottom bar with Cancel on the left and OK on the
        /// right. Cancel sets DialogResult.Cancel and is the form's CancelButton. KeyPreview lets
        /// the form's key handlers see keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbChoice = new MetroLabel();
            this.metroPanel1 = new MetroPanel();
            this.metroPanel2 = new MetroPanel();
            this.btnOK = new MetroButton();
            this.btnCancel = new MetroButton();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbChoice
            // 
            this.lbChoice.BorderColor = Color.FromArgb(212, 212, 212);
            this.lbChoice.Dock = DockStyle.Top;
            this.lbChoice.FontSize = MetroLabelSize.Px20;
            this.lbChoice.Location = new Point(20, 60);
            this.lbChoice.Name = "lbChoice";
            this.lbChoice.Size = new Size(768, 10);
            this.lbChoice.TabIndex = 0;
            this.lbChoice.Text = "已选商品：";
            this.lbChoice.TextAlign = ContentAlignment.MiddleLeft;
            this.lbChoice.Visible = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.HorizontalScrollbar = true;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = true;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(6, 70);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(768, 547);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbar = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = true;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.btnOK);
            this.metroPanel2.Controls.Add(this.btnCancel);
            this.metroPanel2.Dock = DockStyle.Bottom;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(20, 617);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(768, 46);
            this.metroPanel2.TabIndex = 2;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(235, 128, 4);
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.FontSize = MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroButtonWeight.Regular;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new Point(372, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(396, 46);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Left;
            this.btnCancel.FontSize = MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(396, 46);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmPackageChoice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackLocation = MetroFramework.Forms.BackLocation.TopRight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(808, 683);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.lbChoice);
            this.Controls.Add(this.metroPanel2);
            this.KeyPreview = true;
            this.Name = "FrmPackageChoice";
            this.Style = MetroColorStyle.Orange;
            this.Text = "套餐选择界面";
            this.Load += new EventHandler(this.FrmPackageChoice_Load);
            this.KeyDown += new KeyEventHandler(this.FrmPackageChoice_KeyDown);
            this.KeyUp += new KeyEventHandler(this.FrmPackageChoice_KeyUp);
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
