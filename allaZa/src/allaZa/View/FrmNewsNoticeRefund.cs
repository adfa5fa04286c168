/*
 * A borderless, always-on-top popup lists the dishes of a refunded takeaway order. After the
 * constructor builds the controls, SetInit stores the order and its details, retitles the form for
 * the Delicacy order mode, and hands the labels, grid, OK button, binding source and form itself
 * to NewsNoticeRefundControl. It then pins the form to the top-right of its screen. The form and
 * its three labels share three mouse handlers that drag the window through blnMouseDown and the
 * point fields.
 */
using MetroFramework.Controls;
using OrderDal;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using allaZa.FrmOrderMainControl;
using allaZa.GridData;
using allaZa.Properties;

namespace allaZa.View
{
    public class FrmNewsNoticeRefund : Form
    {
        #region 外卖退单提醒

        #region 鼠标拖动窗口

        /// <summary>
        /// Mouse screen position at the previous drag step; each move measures its delta from here.
        /// </summary>
        private Point ptMouseCurrrnetPos;

        private Point ptMouseNewPos;

        /// <summary>
        /// Form location at the previous drag step, kept in step with ptMouseCurrrnetPos.
        /// </summary>
        private Point ptFormPos;

        private Point ptFormNewPos;

        //bool 变量 记录鼠标是否按下
        private bool blnMouseDown = false;

        private MetroLabel metroLabel1;

        private MetroLabel metroLblCreateDate;

        /// <summary>
        /// Bound to detailInfoBs with AutoGenerateColumns off, so only the four declared columns
        /// exist, and just the name and quantity ones are visible.
        /// </summary>
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridDetailInfos;

        private MetroPanel metroPnlBottom;

        private MetroButton metroBtnOK;

        private BindingSource detailInfoBs;

        private MetroLabel metroLabel2;

        private DataGridViewTextBoxColumn colRowNoDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn colOrderIdDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn colDetailNameDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn colQtyDataGridViewTextBoxColumn;

        #endregion 鼠标拖动窗口

        /// <summary>
        /// Stays null until SetInit runs; a new instance is made on every SetInit call.
        /// </summary>
        private NewsNoticeRefundControl newsNoticeRefundControl = null;

        /// <summary>
        /// Win32 SetWindowPos; the returned status is ignored.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);

        /// <summary>
        ///  新闻提示窗口 自动计时关闭
        /// </summary>
        private bool isTimerSet = false;

        public PosOrderInfo order = null;

        public List<PosOrderDetail> orderDetailList = null;

        /// <summary>
        /// 打开外卖退款提醒
        /// </summary>
        /// <param name="isFirst">是否第一次打开(播放语音)</param>
        /// <param name="isTimerBy"> 是否超时自动清除 (语音提醒才打开)</param>
        /// <param name="order">单据信息</param>
        /// <param name="orderDetails">单据详情</param>
        public void SetInit(bool isFirst, bool isTimerBy, PosOrderInfo order, List<PosOrderDetail> orderDetails)
        {
            // Any failure, including a null order, is logged and swallowed, and the form stays
            // partly set up.
            try
            {
                this.isTimerSet = isTimerBy;
                this.order = order;
                this.orderDetailList = orderDetails;

                // ordermode is nullable; any other mode keeps the designer title.
                if (this.order.ordermode != null && this.order.ordermode == (int)PosOrderMode.Delicacy)//饿了么
                {
                    metroLabel1.Text = "饿了么外卖退单";
                }

                //退款
                newsNoticeRefundControl = new NewsNoticeRefundControl(isFirst, isTimerSet, order, orderDetails, metroLblCreateDate, metroGridDetailInfos,
                    metroBtnOK, detailInfoBs, this);

                Rectangle rect = new Rectangle();
                // GetBounds(this) takes the screen the form is on, so with several monitors the
                // popup lands on that screen's right edge.
                rect = Screen.GetBounds(this);

                // The form's right edge meets the screen's right edge, 57 from the top; a 1920-wide
                // screen and the 318 px form give X = 1602 (under Mono the font scales the form
                // wider). This only holds because StartPosition is Manual.
                this.Location = new System.Drawing.Point(rect.Width - Width, 57);
            }
            catch (Exception ex)
            {
                WXLog.Error("外卖退单页面初始化出错", ex);
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires with or without a button held, so only an active left-button drag
            // may move the form.
            if (blnMouseDown)
            {
                ptMouseNewPos = Control.MousePosition;
                // The form moves by the mouse delta since the last event. With the mouse going
                // from (500,300) to (510,305) and the form at (1602,57), the form goes to
                // (1612,62).
                ptFormNewPos.X = ptMouseNewPos.X - ptMouseCurrrnetPos.X + ptFormPos.X;
                ptFormNewPos.Y = ptMouseNewPos.Y - ptMouseCurrrnetPos.Y + ptFormPos.Y;
                Location = ptFormNewPos;
                // Both baselines move forward, so the next event adds only its own delta.
                ptFormPos = ptFormNewPos;
                ptMouseCurrrnetPos = ptMouseNewPos;
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; the labels share these handlers, so dragging
            // them moves the form too.
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = true;
                // Screen coordinates are used, not e.Location, so the delta comes out the same
                // whether the form or a label raised the event.
                ptMouseCurrrnetPos = MousePosition;
                ptFormPos = Location;
            }
        }

        /// <summary>
        ///  鼠标抬起事件
        /// </summary>
        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any other button leaves a running drag active.
            if (e.Button == MouseButtons.Left) blnMouseDown = false;
        }

        /// <summary>
        /// Load fires before the form is first shown, when Handle already exists, so the topmost
        /// call can take effect.
        /// </summary>
        private void FrmNewsNotice_Load(object sender, EventArgs e)
        {
            // -1 puts the window above all non-topmost windows, and flags 3 keep its current size
            // and position, so the location set in SetInit is not undone.
            SetWindowPos(Handle, -1, 0, 0, 0, 0, 3);
        }

        #endregion 外卖退单提醒

        /// <summary>
        /// 加载界面
        /// </summary>
        public FrmNewsNoticeRefund()
        {
            // Must run before SetInit, which writes metroLabel1 and passes the created controls
            // on.
            InitializeComponent();
        }

        private IContainer components = null;

        /// <summary>
        /// The components container owns detailInfoBs, since it was created with that container;
        /// child controls are disposed by base.Dispose.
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
        /// Builds a 318 by 390 client area with the OK button in a panel docked at the bottom. The
        /// title label defaults to the Meituan text that SetInit may replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewsNoticeRefund));
            this.metroLabel1 = new MetroLabel();
            this.metroLblCreateDate = new MetroLabel();
            this.metroGridDetailInfos = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.metroPnlBottom = new MetroPanel();
            this.metroBtnOK = new MetroButton();
            this.metroLabel2 = new MetroLabel();
            this.colRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.colOrderIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.colDetailNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.colQtyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.detailInfoBs = new BindingSource(this.components);
            ((ISupportInitialize)(this.metroGridDetailInfos)).BeginInit();
            this.metroPnlBottom.SuspendLayout();
            ((ISupportInitialize)(this.detailInfoBs)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new Point(14, 53);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(118, 24);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "美团外卖退单";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLabel1.MouseMove += new MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLabel1.MouseUp += new MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // metroLblCreateDate
            // 
            this.metroLblCreateDate.AutoSize = true;
            this.metroLblCreateDate.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLblCreateDate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCreateDate.Location = new Point(209, 53);
            this.metroLblCreateDate.Name = "metroLblCreateDate";
            this.metroLblCreateDate.Size = new Size(94, 24);
            this.metroLblCreateDate.TabIndex = 2;
            this.metroLblCreateDate.Text = "下午04:30";
            this.metroLblCreateDate.UseCustomBackColor = true;
            this.metroLblCreateDate.UseCustomForeColor = true;
            this.metroLblCreateDate.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLblCreateDate.MouseMove += new MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLblCreateDate.MouseUp += new MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // metroGridDetailInfos
            // 
            this.metroGridDetailInfos.AllowUserToResizeColumns = false;
            this.metroGridDetailInfos.AllowUserToResizeRows = false;
            this.metroGridDetailInfos.AutoGenerateColumns = false;
            this.metroGridDetailInfos.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.metroGridDetailInfos.BorderStyle = BorderStyle.None;
            this.metroGridDetailInfos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.metroGridDetailInfos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.metroGridDetailInfos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridDetailInfos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridDetailInfos.ColumnHeadersVisible = false;
            this.metroGridDetailInfos.Columns.AddRange(new DataGridViewColumn[] {
            this.colRowNoDataGridViewTextBoxColumn,
            this.colOrderIdDataGridViewTextBoxColumn,
            this.colDetailNameDataGridViewTextBoxColumn,
            this.colQtyDataGridViewTextBoxColumn});
            this.metroGridDetailInfos.DataSource = this.detailInfoBs;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(195, 146, 88);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.metroGridDetailInfos.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridDetailInfos.EnableHeadersVisualStyles = false;
            this.metroGridDetailInfos.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroGridDetailInfos.GridColor = Color.FromArgb(255, 255, 255);
            this.metroGridDetailInfos.Location = new Point(21, 85);
            this.metroGridDetailInfos.Name = "metroGridDetailInfos";
            this.metroGridDetailInfos.ReadOnly = true;
            this.metroGridDetailInfos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.metroGridDetailInfos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridDetailInfos.RowHeadersVisible = false;
            this.metroGridDetailInfos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 244, 198);
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(255, 153, 0);
            this.metroGridDetailInfos.RowTemplate.Height = 40;
            this.metroGridDetailInfos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGridDetailInfos.Size = new Size(282, 194);
            this.metroGridDetailInfos.TabIndex = 3;
            this.metroGridDetailInfos.UseCustomBackColor = true;
            this.metroGridDetailInfos.UseCustomForeColor = true;
            // 
            // metroPnlBottom
            // 
            this.metroPnlBottom.Controls.Add(this.metroBtnOK);
            this.metroPnlBottom.Dock = DockStyle.Bottom;
            this.metroPnlBottom.HorizontalScrollbarBarColor = true;
            this.metroPnlBottom.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlBottom.HorizontalScrollbarSize = 10;
            this.metroPnlBottom.IsShowBottomLine = false;
            this.metroPnlBottom.IsShowDottLine = false;
            this.metroPnlBottom.IsShowRightLine = false;
            this.metroPnlBottom.Location = new Point(0, 331);
            this.metroPnlBottom.Name = "metroPnlBottom";
            this.metroPnlBottom.Padding = new Padding(15, 5, 15, 5);
            this.metroPnlBottom.Size = new Size(318, 59);
            this.metroPnlBottom.TabIndex = 6;
            this.metroPnlBottom.UseCustomBackColor = true;
            this.metroPnlBottom.VerticalScrollbarBarColor = true;
            this.metroPnlBottom.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlBottom.VerticalScrollbarSize = 10;
            // 
            // metroBtnOK
            // 
            this.metroBtnOK.BackgroundImage = Resources.Send;
            this.metroBtnOK.BackgroundImageDown = null;
            this.metroBtnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.metroBtnOK.BackgroundImageUp = null;
            this.metroBtnOK.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.metroBtnOK.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroBtnOK.ForeColor = Color.White;
            this.metroBtnOK.IsChecked = false;
            this.metroBtnOK.IsShowBottomLine = false;
            this.metroBtnOK.IsShowDottLine = false;
            this.metroBtnOK.IsShowRightDottLine = false;
            this.metroBtnOK.Location = new Point(96, 2);
            this.metroBtnOK.Name = "metroBtnOK";
            this.metroBtnOK.Size = new Size(126, 49);
            this.metroBtnOK.TabIndex = 2;
            this.metroBtnOK.Text = "确定";
            this.metroBtnOK.UseCustomBackColor = true;
            this.metroBtnOK.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.ForeColor = Color.FromArgb(255, 137, 1);
            this.metroLabel2.Location = new Point(107, 12);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(115, 32);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "新消息";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            this.metroLabel2.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLabel2.MouseMove += new MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLabel2.MouseUp += new MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // colRowNoDataGridViewTextBoxColumn
            // 
            this.colRowNoDataGridViewTextBoxColumn.DataPropertyName = "ColRowNo";
            this.colRowNoDataGridViewTextBoxColumn.HeaderText = "";
            this.colRowNoDataGridViewTextBoxColumn.Name = "colRowNoDataGridViewTextBoxColumn";
            this.colRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.colRowNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // colOrderIdDataGridViewTextBoxColumn
            // 
            this.colOrderIdDataGridViewTextBoxColumn.DataPropertyName = "ColOrderId";
            this.colOrderIdDataGridViewTextBoxColumn.HeaderText = "";
            this.colOrderIdDataGridViewTextBoxColumn.Name = "colOrderIdDataGridViewTextBoxColumn";
            this.colOrderIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.colOrderIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // colDetailNameDataGridViewTextBoxColumn
            // 
            this.colDetailNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDetailNameDataGridViewTextBoxColumn.DataPropertyName = "ColDetailName";
            this.colDetailNameDataGridViewTextBoxColumn.HeaderText = "菜名";
            this.colDetailNameDataGridViewTextBoxColumn.Name = "colDetailNameDataGridViewTextBoxColumn";
            this.colDetailNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colQtyDataGridViewTextBoxColumn
            // 
            this.colQtyDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colQtyDataGridViewTextBoxColumn.DataPropertyName = "ColQty";
            this.colQtyDataGridViewTextBoxColumn.HeaderText = "数量";
            this.colQtyDataGridViewTextBoxColumn.Name = "colQtyDataGridViewTextBoxColumn";
            this.colQtyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // detailInfoBs
            // 
            this.detailInfoBs.DataSource = typeof(DetailInfoNoticeGridClass);
            // 
            // FrmNewsNoticeRefund
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 390);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroPnlBottom);
            this.Controls.Add(this.metroGridDetailInfos);
            this.Controls.Add(this.metroLblCreateDate);
            this.Controls.Add(this.metroLabel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNewsNoticeRefund";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = " ";
            this.Load += new EventHandler(this.FrmNewsNotice_Load);
            this.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new MouseEventHandler(this.FrmMain_MouseMove);
            this.MouseUp += new MouseEventHandler(this.FrmMain_MouseUp);
            ((ISupportInitialize)(this.metroGridDetailInfos)).EndInit();
            this.metroPnlBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.detailInfoBs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
