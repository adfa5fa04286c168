/*
 * Builds a full-screen set-meal settings page with three columns: a set-meal list, a group list,
 * and a 6x5 button table for a group's items, each under its own header label. The form only lays
 * out the controls. SetPostion sizes and centres the window, sets the title and wires the return
 * button. It then hands the panels, labels, table and edit button to a PackageConfigController,
 * together with a new PosConfigBC, so the controller drives all data. The expected order is
 * construct, call SetPostion, then show. On return, the form asks the controller whether edits are
 * pending, offers to save through it, and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.POS.PosConfig.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosConfig;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Set-meal settings page showing set meals, their groups and each group's items in three
    /// columns, driven by PackageConfigController.
    /// </summary>
    public class FrmPackageConfig : Form
    {
        /// <summary>
        /// Null until SetPostion runs; ReturnClick reads its bIsEdit, packageInfos and
        /// SysPackageData.
        /// </summary>
        private Controller.PackageConfigController _packageConfigController;

        /// <summary>
        /// Created in SetPostion and passed straight to the controller; the form never calls it
        /// itself.
        /// </summary>
        private PosConfigBC _posConfigBc;

        private IContainer components;
        private PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel pnlFill;
        private MetroFramework.Controls.MetroPanel pnlTop;
        private MetroFramework.Controls.MetroPanel metroPnlN;
        private MetroFramework.Controls.MetroPanel metroPnlData;
        private MetroFramework.Controls.MetroPanel metroPnl;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton metroBtnEdit;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroPanel metroPnlLblPackageData;
        private MetroFramework.Controls.MetroPanel metroPnlLblGroup;
        private MetroFramework.Controls.MetroPanel metroPnlLblName;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel metroLblGroupType;
        private MetroFramework.Controls.MetroLabel metroLblGroupTips;
        private MetroFramework.Controls.MetroPanel metroPnlPackageData;
        /// <summary>
        /// Public header labels start with placeholder texts and are passed to the controller.
        /// </summary>
        public MetroFramework.Controls.MetroLabel metroLblGoods;
        public MetroFramework.Controls.MetroLabel metroLblGroup;
        public MetroFramework.Controls.MetroLabel metroLblName;
        private MetroFramework.Controls.MetroPanel metroPnlGroup;
        private MetroFramework.Controls.MetroPanel metroPnlName;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Both paging buttons start hidden and carry the Tags "NextPage" and "PrePage". SetPostion
        /// does not pass them to the controller.
        /// </summary>
        public MetroFramework.Controls.MetroButton NextPageButton;
        public MetroFramework.Controls.MetroButton PrePageButton;
        /// <summary>
        /// Six columns of about 16.67% each and five rows of 20% give 6 x 5 = 30 equal cells.
        /// </summary>
        public System.Windows.Forms.TableLayoutPanel BtnTableData;
       
        public FrmPackageConfig()
        {
            // Creates the controls only; the controller and data do not exist until SetPostion is
            // called.
            this.InitializeComponent();
        }

        #region Initialize
        /// <summary>
        /// Call this once after construction and before the form is used: ReturnClick relies on the
        /// controller built here, and a second call would attach the return handler twice.
        /// </summary>
        public void SetPostion()
        {
            //设置窗体位置
            Rectangle r = new Rectangle();
            // Uses the bounds of the screen that holds this form, not always the primary screen.
            r = Screen.GetBounds(this);
            int width = r.Width; //当前分辨率下的宽度
            int hight = r.Height;//当前分辨率下的高度
            this.Width = 1024;
            this.Height = 768;
            // Centres a fixed 1024x768 window on the screen holding the form. For example, a
            // 1920x1080 screen gives Left 448 and Top 156, and a smaller screen gives negative
            // offsets.
            this.Left = (width - this.Width) / 2;
            this.Top = (hight - this.Height) / 2; 

          
            //初始化标题
            posTopView1.toptitle.Text = "套餐设置";

            //返回顶端事件
            this.posTopView1.btnReturn.Click += new EventHandler(this.ReturnClick);

            //初始化数据逻辑类
            _posConfigBc= new PosConfigBC();
            //初始化界面控制类
            _packageConfigController = new Controller.PackageConfigController(this.metroPnlName,this.metroPnlGroup, this.BtnTableData, metroLblName, metroLblGroup, metroLblGoods, metroLblGroupType, metroLblGroupTips,metroBtnEdit,_posConfigBc);
        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnClick(object sender, EventArgs e)
        {
            // The prompt appears only when the controller reports unsaved edits. The form closes
            // at the end whatever the user answers, and only OK saves.
            if (_packageConfigController.bIsEdit)
            {
                // Modal prompt: any result other than OK, such as cancel, skips saving.
                FrmConfirmDialog fc = new FrmConfirmDialog();
                fc.SetInit("资料尚未保存，是否保存？");
                DialogResult result= fc.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // With no set-meal data loaded nothing is saved, even after OK.
                    if (_packageConfigController.packageInfos!=null)
                    {
                        _packageConfigController.SysPackageData();
                    }
                    
                }
            }
            // Reached on every path, so the form closes whether or not anything was saved.
            this.Close();
        }
        #endregion

        #region 释放窗口
        /// <summary>
        /// Disposes the components container when disposing, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗口初始化
        /// <summary>
        /// Controls added last dock first, so pnlTop (50 high) takes the top of pnlFill. Then
        /// metroPnlN (184) and metroPnl (204) take the left, and metroPnlData fills the rest: 184 +
        /// 204 + 636 = 1024. Layout is suspended until every property is set, then resumed once.
        /// </summary>
        private void InitializeComponent()
        {
            pnlFill = new MetroFramework.Controls.MetroPanel();
            metroPnlData = new MetroFramework.Controls.MetroPanel();
            metroPnlPackageData = new MetroFramework.Controls.MetroPanel();
            this.BtnTableData = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            this.NextPageButton = new MetroFramework.Controls.MetroButton();
            this.PrePageButton = new MetroFramework.Controls.MetroButton();
            metroPanel1 = new MetroFramework.Controls.MetroPanel();
            metroLblGroupTips = new MetroFramework.Controls.MetroLabel();
            metroLblGroupType = new MetroFramework.Controls.MetroLabel();
            metroPnl = new MetroFramework.Controls.MetroPanel();
            metroPnlGroup = new MetroFramework.Controls.MetroPanel();
            metroPnlN = new MetroFramework.Controls.MetroPanel();
            metroPnlName = new MetroFramework.Controls.MetroPanel();
            this.pnlTop = new MetroFramework.Controls.MetroPanel();
            metroPnlLblPackageData = new MetroFramework.Controls.MetroPanel();
            metroBtnEdit = new MetroFramework.Controls.MetroButton();
            metroButton1 = new MetroFramework.Controls.MetroButton();
            metroButton3 = new MetroFramework.Controls.MetroButton();
            metroLblGoods = new MetroFramework.Controls.MetroLabel();
            metroPnlLblGroup = new MetroFramework.Controls.MetroPanel();
            metroLblGroup = new MetroFramework.Controls.MetroLabel();
            metroPnlLblName = new MetroFramework.Controls.MetroPanel();
            metroLblName = new MetroFramework.Controls.MetroLabel();
            posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            pnlFill.SuspendLayout();
            metroPnlData.SuspendLayout();
            metroPnlPackageData.SuspendLayout();
            panel1.SuspendLayout();
            metroPanel1.SuspendLayout();
            metroPnl.SuspendLayout();
            metroPnlN.SuspendLayout();
            pnlTop.SuspendLayout();
            metroPnlLblPackageData.SuspendLayout();
            metroPnlLblGroup.SuspendLayout();
            metroPnlLblName.SuspendLayout();
            base.SuspendLayout();
            // 
            // pnlFill
            // 
            pnlFill.Controls.Add(metroPnlData);
            pnlFill.Controls.Add(metroPnl);
            pnlFill.Controls.Add(metroPnlN);
            pnlFill.Controls.Add(this.pnlTop);
            pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFill.HorizontalScrollbarBarColor = true;
            pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            pnlFill.HorizontalScrollbarSize = 10;
            pnlFill.Location = new System.Drawing.Point(0, 55);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new System.Drawing.Size(1024, 713);
            pnlFill.TabIndex = 1;
            pnlFill.VerticalScrollbarBarColor = true;
            pnlFill.VerticalScrollbarHighlightOnWheel = false;
            pnlFill.VerticalScrollbarSize = 10;
            // 
            // metroPnlData
            // 
            metroPnlData.Controls.Add(metroPnlPackageData);
            metroPnlData.Controls.Add(metroPanel1);
            metroPnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            metroPnlData.HorizontalScrollbarBarColor = true;
            metroPnlData.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlData.HorizontalScrollbarSize = 10;
            metroPnlData.Location = new System.Drawing.Point(388, 50);
            metroPnlData.Name = "metroPnlData";
            metroPnlData.Size = new System.Drawing.Size(636, 663);
            metroPnlData.TabIndex = 5;
            metroPnlData.VerticalScrollbarBarColor = true;
            metroPnlData.VerticalScrollbarHighlightOnWheel = false;
            metroPnlData.VerticalScrollbarSize = 10;
            // 
            // metroPnlPackageData
            // 
            metroPnlPackageData.AutoScroll = true;
            metroPnlPackageData.Controls.Add(this.BtnTableData);
            metroPnlPackageData.Controls.Add(panel1);
            metroPnlPackageData.Dock = System.Windows.Forms.DockStyle.Fill;
            metroPnlPackageData.HorizontalScrollbar = true;
            metroPnlPackageData.HorizontalScrollbarBarColor = true;
            metroPnlPackageData.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlPackageData.HorizontalScrollbarSize = 10;
            metroPnlPackageData.Location = new System.Drawing.Point(0, 43);
            metroPnlPackageData.Name = "metroPnlPackageData";
            metroPnlPackageData.Padding = new System.Windows.Forms.Padding(5, 5, 5, 2);
            metroPnlPackageData.Size = new System.Drawing.Size(636, 620);
            metroPnlPackageData.TabIndex = 3;
            metroPnlPackageData.Theme = MetroFramework.MetroThemeStyle.Light;
            metroPnlPackageData.UseStyleColors = true;
            metroPnlPackageData.VerticalScrollbar = true;
            metroPnlPackageData.VerticalScrollbarBarColor = true;
            metroPnlPackageData.VerticalScrollbarHighlightOnWheel = true;
            metroPnlPackageData.VerticalScrollbarSize = 10;
            // 
            // BtnTableData
            // 
            this.BtnTableData.BackColor = System.Drawing.Color.Transparent;
            this.BtnTableData.ColumnCount = 6;
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6675F));
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6675F));
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6675F));
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66584F));
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66584F));
            this.BtnTableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66584F));
            this.BtnTableData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnTableData.Location = new System.Drawing.Point(5, 5);
            this.BtnTableData.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.BtnTableData.Name = "BtnTableData";
            this.BtnTableData.Padding = new System.Windows.Forms.Padding(2);
            this.BtnTableData.RowCount = 5;
            this.BtnTableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.BtnTableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.BtnTableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.BtnTableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.BtnTableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.BtnTableData.Size = new System.Drawing.Size(626, 569);           
            this.BtnTableData.TabIndex = 3;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(this.NextPageButton);
            panel1.Controls.Add(this.PrePageButton);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(5, 574);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(626, 44);
            panel1.TabIndex = 2;
            // 
            // NextPageButton
            // 
            this.NextPageButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.NextPageButton.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.NextPageButton.BackgroundImageDown = null;
            this.NextPageButton.BackgroundImageUp = null;
            this.NextPageButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.NextPageButton.IsChecked = false;
            this.NextPageButton.Location = new System.Drawing.Point(486, 9);
            this.NextPageButton.Name = "NextPageButton";
            this.NextPageButton.Size = new System.Drawing.Size(128, 32);
            this.NextPageButton.TabIndex = 6;
            this.NextPageButton.Tag = "NextPage";
            this.NextPageButton.Text = "→";
            this.NextPageButton.UseCustomBackColor = true;
            this.NextPageButton.Visible=false;
            // 
            // PrePageButton
            // 
            this.PrePageButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.PrePageButton.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.PrePageButton.BackgroundImageDown = null;
            this.PrePageButton.BackgroundImageUp = null;
            this.PrePageButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PrePageButton.IsChecked = false;
            this.PrePageButton.Location = new System.Drawing.Point(328, 9);
            this.PrePageButton.Name = "PrePageButton";
            this.PrePageButton.Size = new System.Drawing.Size(128, 32);
            this.PrePageButton.TabIndex = 5;
            this.PrePageButton.Tag = "PrePage";
            this.PrePageButton.Text = "←";
            this.PrePageButton.UseCustomBackColor = true;
            this.PrePageButton.Visible=false;
            // 
            // metroPanel1
            // 
            metroPanel1.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            metroPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            metroPanel1.Controls.Add(metroLblGroupTips);
            metroPanel1.Controls.Add(metroLblGroupType);
            metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            metroPanel1.HorizontalScrollbarBarColor = true;
            metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel1.HorizontalScrollbarSize = 10;
            metroPanel1.Location = new System.Drawing.Point(0, 0);
            metroPanel1.Name = "metroPanel1";
            metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            metroPanel1.Size = new System.Drawing.Size(636, 43);
            metroPanel1.TabIndex = 2;
            metroPanel1.VerticalScrollbarBarColor = true;
            metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLblGroupTips
            // 
            metroLblGroupTips.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLblGroupTips.Dock = System.Windows.Forms.DockStyle.Fill;
            metroLblGroupTips.ForeColor = System.Drawing.Color.White;
            metroLblGroupTips.Location = new System.Drawing.Point(122, 0);
            metroLblGroupTips.Name = "metroLblGroupTips";
            metroLblGroupTips.Size = new System.Drawing.Size(512, 40);
            metroLblGroupTips.TabIndex = 3;
            metroLblGroupTips.Text = "套餐内一定包含的商品，不可更换，不可更改数量。";
            metroLblGroupTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLblGroupType
            // 
            metroLblGroupType.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            metroLblGroupType.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLblGroupType.Dock = System.Windows.Forms.DockStyle.Left;
            metroLblGroupType.Location = new System.Drawing.Point(0, 0);
            metroLblGroupType.Name = "metroLblGroupType";
            metroLblGroupType.Size = new System.Drawing.Size(122, 40);
            metroLblGroupType.TabIndex = 2;
            metroLblGroupType.Text = "套餐必选组：";
            metroLblGroupType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroPnl
            // 
            metroPnl.AutoScroll = true;
            metroPnl.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            metroPnl.Controls.Add(metroPnlGroup);
            metroPnl.Dock = System.Windows.Forms.DockStyle.Left;
            metroPnl.HorizontalScrollbar = true;
            metroPnl.HorizontalScrollbarBarColor = true;
            metroPnl.HorizontalScrollbarHighlightOnWheel = false;
            metroPnl.HorizontalScrollbarSize = 10;
            metroPnl.Location = new System.Drawing.Point(184, 50);
            metroPnl.Name = "metroPnl";
            metroPnl.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            metroPnl.Size = new System.Drawing.Size(204, 663);
            metroPnl.TabIndex = 4;
            metroPnl.UseCustomBackColor = true;
            metroPnl.VerticalScrollbar = true;
            metroPnl.VerticalScrollbarBarColor = true;
            metroPnl.VerticalScrollbarHighlightOnWheel = false;
            metroPnl.VerticalScrollbarSize = 10;
            // 
            // metroPnlGroup
            // 
            metroPnlGroup.AutoScroll = true;
            metroPnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            metroPnlGroup.HorizontalScrollbar = true;
            metroPnlGroup.HorizontalScrollbarBarColor = true;
            metroPnlGroup.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlGroup.HorizontalScrollbarSize = 10;
            metroPnlGroup.Location = new System.Drawing.Point(0, 0);
            metroPnlGroup.Name = "metroPnlGroup";
            metroPnlGroup.Size = new System.Drawing.Size(203, 663);
            metroPnlGroup.TabIndex = 2;
            metroPnlGroup.VerticalScrollbar = true;
            metroPnlGroup.VerticalScrollbarBarColor = true;
            metroPnlGroup.VerticalScrollbarHighlightOnWheel = false;
            metroPnlGroup.VerticalScrollbarSize = 10;
            // 
            // metroPnlN
            // 
            metroPnlN.AutoScroll = true;
            metroPnlN.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            metroPnlN.Controls.Add(metroPnlName);
            metroPnlN.Dock = System.Windows.Forms.DockStyle.Left;
            metroPnlN.HorizontalScrollbar = true;
            metroPnlN.HorizontalScrollbarBarColor = true;
            metroPnlN.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlN.HorizontalScrollbarSize = 10;
            metroPnlN.Location = new System.Drawing.Point(0, 50);
            metroPnlN.Name = "metroPnlN";
            metroPnlN.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            metroPnlN.Size = new System.Drawing.Size(184, 663);
            metroPnlN.Style = MetroFramework.MetroColorStyle.Orange;
            metroPnlN.TabIndex = 3;
            metroPnlN.Theme = MetroFramework.MetroThemeStyle.Light;
            metroPnlN.UseCustomBackColor = true;
            metroPnlN.VerticalScrollbar = true;
            metroPnlN.VerticalScrollbarBarColor = true;
            metroPnlN.VerticalScrollbarHighlightOnWheel = true;
            metroPnlN.VerticalScrollbarSize = 10;
            // 
            // metroPnlName
            // 
            metroPnlName.AutoScroll = true;
            metroPnlName.Dock = System.Windows.Forms.DockStyle.Fill;
            metroPnlName.HorizontalScrollbar = true;
            metroPnlName.HorizontalScrollbarBarColor = true;
            metroPnlName.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlName.HorizontalScrollbarSize = 10;
            metroPnlName.Location = new System.Drawing.Point(0, 0);
            metroPnlName.Name = "metroPnlName";
            metroPnlName.Size = new System.Drawing.Size(183, 663);
            metroPnlName.Style = MetroFramework.MetroColorStyle.Orange;
            metroPnlName.TabIndex = 2;
            metroPnlName.Theme = MetroFramework.MetroThemeStyle.Light;
            metroPnlName.UseStyleColors = true;
            metroPnlName.VerticalScrollbar = true;
            metroPnlName.VerticalScrollbarBarColor = true;
            metroPnlName.VerticalScrollbarHighlightOnWheel = false;
            metroPnlName.VerticalScrollbarSize = 10;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(metroPnlLblPackageData);
            pnlTop.Controls.Add(metroPnlLblGroup);
            pnlTop.Controls.Add(metroPnlLblName);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.HorizontalScrollbarBarColor = true;
            pnlTop.HorizontalScrollbarHighlightOnWheel = false;
            pnlTop.HorizontalScrollbarSize = 10;
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(1024, 50);
            pnlTop.TabIndex = 2;
            pnlTop.VerticalScrollbarBarColor = true;
            pnlTop.VerticalScrollbarHighlightOnWheel = false;
            pnlTop.VerticalScrollbarSize = 10;
            // 
            // metroPnlLblPackageData
            // 
            metroPnlLblPackageData.Controls.Add(metroBtnEdit);
            metroPnlLblPackageData.Controls.Add(metroButton1);
            metroPnlLblPackageData.Controls.Add(metroButton3);
            metroPnlLblPackageData.Controls.Add(metroLblGoods);
            metroPnlLblPackageData.Dock = System.Windows.Forms.DockStyle.Fill;
            metroPnlLblPackageData.HorizontalScrollbarBarColor = true;
            metroPnlLblPackageData.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlLblPackageData.HorizontalScrollbarSize = 10;
            metroPnlLblPackageData.Location = new System.Drawing.Point(388, 0);
            metroPnlLblPackageData.Name = "metroPnlLblPackageData";
            metroPnlLblPackageData.Size = new System.Drawing.Size(636, 50);
            metroPnlLblPackageData.TabIndex = 10;
            metroPnlLblPackageData.VerticalScrollbarBarColor = true;
            metroPnlLblPackageData.VerticalScrollbarHighlightOnWheel = false;
            metroPnlLblPackageData.VerticalScrollbarSize = 10;
            // 
            // metroBtnEdit
            // 
            metroBtnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            metroBtnEdit.BackgroundImageDown = null;
            metroBtnEdit.BackgroundImageUp = null;
            metroBtnEdit.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            metroBtnEdit.IsChecked = false;
            metroBtnEdit.Location = new System.Drawing.Point(527, 8);
            metroBtnEdit.Name = "metroBtnEdit";
            metroBtnEdit.Size = new System.Drawing.Size(97, 32);
            metroBtnEdit.TabIndex = 6;
            metroBtnEdit.Text = "编辑";
            metroBtnEdit.Visible = false;
            // 
            // metroButton1
            // 
            metroButton1.BackgroundImageDown = null;
            metroButton1.BackgroundImageUp = null;
            metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
            metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            metroButton1.IsChecked = false;
            metroButton1.Location = new System.Drawing.Point(573, 8);
            metroButton1.Name = "metroButton1";
            metroButton1.Size = new System.Drawing.Size(30, 39);
            metroButton1.TabIndex = 7;
            metroButton1.Text = "删除";
            metroButton1.Visible = false;
            // 
            // metroButton3
            // 
            metroButton3.BackgroundImageDown = null;
            metroButton3.BackgroundImageUp = null;
            metroButton3.FontSize = MetroFramework.MetroButtonSize.Medium;
            metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            metroButton3.IsChecked = false;
            metroButton3.Location = new System.Drawing.Point(452, 0);
            metroButton3.Name = "metroButton3";
            metroButton3.Size = new System.Drawing.Size(38, 44);
            metroButton3.TabIndex = 5;
            metroButton3.Text = "添加";
            metroButton3.Visible = false;
            // 
            // metroLblGoods
            // 
            metroLblGoods.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLblGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            metroLblGoods.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            metroLblGoods.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            metroLblGoods.Location = new System.Drawing.Point(0, 0);
            metroLblGoods.Name = "metroLblGoods";
            metroLblGoods.Size = new System.Drawing.Size(636, 50);
            metroLblGoods.TabIndex = 7;
            metroLblGoods.Text = "商品X个";
            metroLblGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroLblGoods.UseCustomBackColor = true;
            metroLblGoods.UseCustomForeColor = true;
            // 
            // metroPnlLblGroup
            // 
            metroPnlLblGroup.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            metroPnlLblGroup.Controls.Add(metroLblGroup);
            metroPnlLblGroup.Dock = System.Windows.Forms.DockStyle.Left;
            metroPnlLblGroup.HorizontalScrollbarBarColor = true;
            metroPnlLblGroup.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlLblGroup.HorizontalScrollbarSize = 10;
            metroPnlLblGroup.Location = new System.Drawing.Point(184, 0);
            metroPnlLblGroup.Name = "metroPnlLblGroup";
            metroPnlLblGroup.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            metroPnlLblGroup.Size = new System.Drawing.Size(204, 50);
            metroPnlLblGroup.TabIndex = 9;
            metroPnlLblGroup.VerticalScrollbarBarColor = true;
            metroPnlLblGroup.VerticalScrollbarHighlightOnWheel = false;
            metroPnlLblGroup.VerticalScrollbarSize = 10;
            // 
            // metroLblGroup
            // 
            metroLblGroup.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            metroLblGroup.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLblGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            metroLblGroup.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            metroLblGroup.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            metroLblGroup.Location = new System.Drawing.Point(0, 0);
            metroLblGroup.Name = "metroLblGroup";
            metroLblGroup.Size = new System.Drawing.Size(203, 50);
            metroLblGroup.TabIndex = 6;
            metroLblGroup.Text = "分组X个";
            metroLblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroLblGroup.UseCustomBackColor = true;
            metroLblGroup.UseCustomForeColor = true;
            // 
            // metroPnlLblName
            // 
            metroPnlLblName.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            metroPnlLblName.Controls.Add(metroLblName);
            metroPnlLblName.Dock = System.Windows.Forms.DockStyle.Left;
            metroPnlLblName.HorizontalScrollbarBarColor = true;
            metroPnlLblName.HorizontalScrollbarHighlightOnWheel = false;
            metroPnlLblName.HorizontalScrollbarSize = 10;
            metroPnlLblName.Location = new System.Drawing.Point(0, 0);
            metroPnlLblName.Name = "metroPnlLblName";
            metroPnlLblName.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            metroPnlLblName.Size = new System.Drawing.Size(184, 50);
            metroPnlLblName.TabIndex = 8;
            metroPnlLblName.UseCustomBackColor = true;
            metroPnlLblName.VerticalScrollbarBarColor = true;
            metroPnlLblName.VerticalScrollbarHighlightOnWheel = false;
            metroPnlLblName.VerticalScrollbarSize = 10;
            // 
            // metroLblName
            // 
            metroLblName.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            metroLblName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLblName.Dock = System.Windows.Forms.DockStyle.Fill;
            metroLblName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            metroLblName.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            metroLblName.Location = new System.Drawing.Point(0, 0);
            metroLblName.Name = "metroLblName";
            metroLblName.Size = new System.Drawing.Size(183, 50);
            metroLblName.TabIndex = 5;
            metroLblName.Text = "套餐";
            metroLblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            metroLblName.UseCustomBackColor = true;
            metroLblName.UseCustomForeColor = true;
            // 
            // posTopView1
            // 
            posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            posTopView1.Location = new System.Drawing.Point(0, 0);
            posTopView1.Name = "posTopView1";
            posTopView1.Size = new System.Drawing.Size(1024, 55);
            posTopView1.TabIndex = 0;
            // 
            // FrmPackageConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(pnlFill);
            this.Controls.Add(posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPackageConfig";
            this.Text = "FrmPackageConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            pnlFill.ResumeLayout(false);
            metroPnlData.ResumeLayout(false);
            metroPnlPackageData.ResumeLayout(false);
            panel1.ResumeLayout(false);
            metroPanel1.ResumeLayout(false);
            metroPnl.ResumeLayout(false);
            metroPnlN.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            metroPnlLblPackageData.ResumeLayout(false);
            metroPnlLblGroup.ResumeLayout(false);
            metroPnlLblName.ResumeLayout(false);
            base.ResumeLayout(false);

        }
        #endregion



   
    }
}
