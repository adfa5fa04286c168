using System;
using System.Collections.Generic;
using System.Drawing;
using allaZa.GridData;
namespace allaZa.View
{
    partial class FrmNewsNotice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewsNotice));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLblCreateDate = new MetroFramework.Controls.MetroLabel();
            this.metroGridDetailInfos = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.colRowNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetailNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailInfoBs = new System.Windows.Forms.BindingSource(this.components);
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLblServiceDate = new MetroFramework.Controls.MetroLabel();
            this.metroPnlBottom = new MetroFramework.Controls.MetroPanel();
            this.metroBtnReject = new MetroFramework.Controls.MetroButton();
            this.metroBtnReceive = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridDetailInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailInfoBs)).BeginInit();
            this.metroPnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212))))); //border color
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(14, 53);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(136, 24);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "美团外卖新订单";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // metroLblCreateDate
            // 
            this.metroLblCreateDate.AutoSize = true;
            this.metroLblCreateDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212))))); //border color
            this.metroLblCreateDate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCreateDate.Location = new System.Drawing.Point(209, 53);
            this.metroLblCreateDate.Name = "metroLblCreateDate";
            this.metroLblCreateDate.Size = new System.Drawing.Size(94, 24);
            this.metroLblCreateDate.TabIndex = 2;
            this.metroLblCreateDate.Text = "下午04:30";
            this.metroLblCreateDate.UseCustomBackColor = true;
            this.metroLblCreateDate.UseCustomForeColor = true;
            this.metroLblCreateDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLblCreateDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLblCreateDate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // metroGridDetailInfos
            // 
            this.metroGridDetailInfos.AllowUserToResizeColumns = false;
            this.metroGridDetailInfos.AllowUserToResizeRows = false;
            this.metroGridDetailInfos.AutoGenerateColumns = false;
            this.metroGridDetailInfos.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridDetailInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridDetailInfos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridDetailInfos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridDetailInfos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridDetailInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridDetailInfos.ColumnHeadersVisible = false;
            this.metroGridDetailInfos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowNoDataGridViewTextBoxColumn,
            this.colOrderIdDataGridViewTextBoxColumn,
            this.colDetailNameDataGridViewTextBoxColumn,
            this.colQtyDataGridViewTextBoxColumn});
            this.metroGridDetailInfos.DataSource = this.detailInfoBs;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(195, 146, 88);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridDetailInfos.DefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridDetailInfos.EnableHeadersVisualStyles = false;
            this.metroGridDetailInfos.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridDetailInfos.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridDetailInfos.Location = new System.Drawing.Point(21, 85);
            this.metroGridDetailInfos.Name = "metroGridDetailInfos";
            this.metroGridDetailInfos.ReadOnly = true;
            this.metroGridDetailInfos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridDetailInfos.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridDetailInfos.RowHeadersVisible = false;
            this.metroGridDetailInfos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 244, 198);
            this.metroGridDetailInfos.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.metroGridDetailInfos.RowTemplate.Height = 40;
            this.metroGridDetailInfos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridDetailInfos.Size = new System.Drawing.Size(282, 194);
            this.metroGridDetailInfos.TabIndex = 3;
            this.metroGridDetailInfos.UseCustomBackColor = true;
            this.metroGridDetailInfos.UseCustomForeColor = true;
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
            this.colDetailNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDetailNameDataGridViewTextBoxColumn.DataPropertyName = "ColDetailName";
            this.colDetailNameDataGridViewTextBoxColumn.HeaderText = "菜名";
            this.colDetailNameDataGridViewTextBoxColumn.Name = "colDetailNameDataGridViewTextBoxColumn";
            this.colDetailNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colQtyDataGridViewTextBoxColumn
            // 
            this.colQtyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colQtyDataGridViewTextBoxColumn.DataPropertyName = "ColQty";
            this.colQtyDataGridViewTextBoxColumn.HeaderText = "数量";
            this.colQtyDataGridViewTextBoxColumn.Name = "colQtyDataGridViewTextBoxColumn";
            this.colQtyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // detailInfoBs
            // 
            this.detailInfoBs.DataSource = typeof(allaZa.GridData.DetailInfoNoticeGridClass);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212))))); //border color
            this.metroLabel3.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel3.Location = new System.Drawing.Point(21, 287);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(120, 25);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "需要送达时间";
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLblServiceDate
            // 
            this.metroLblServiceDate.AutoSize = true;
            this.metroLblServiceDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212))))); //border color
            this.metroLblServiceDate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblServiceDate.ForeColor = System.Drawing.Color.FromArgb(98, 173, 104);
            this.metroLblServiceDate.Location = new System.Drawing.Point(209, 288);
            this.metroLblServiceDate.Name = "metroLblServiceDate";
            this.metroLblServiceDate.Size = new System.Drawing.Size(94, 24);
            this.metroLblServiceDate.TabIndex = 5;
            this.metroLblServiceDate.Text = "下午03:30";
            this.metroLblServiceDate.UseCustomBackColor = true;
            this.metroLblServiceDate.UseCustomForeColor = true;
            // 
            // metroPnlBottom
            // 
            this.metroPnlBottom.Controls.Add(this.metroBtnReject);
            this.metroPnlBottom.Controls.Add(this.metroBtnReceive);
            this.metroPnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPnlBottom.HorizontalScrollbarBarColor = true;
            this.metroPnlBottom.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlBottom.HorizontalScrollbarSize = 10;
            this.metroPnlBottom.Location = new System.Drawing.Point(0, 331);
            this.metroPnlBottom.Name = "metroPnlBottom";
            this.metroPnlBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 5);
            this.metroPnlBottom.Size = new System.Drawing.Size(318, 59);
            this.metroPnlBottom.TabIndex = 6;
            this.metroPnlBottom.UseCustomBackColor = true;
            this.metroPnlBottom.VerticalScrollbarBarColor = true;
            this.metroPnlBottom.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlBottom.VerticalScrollbarSize = 10;
            // 
            // metroBtnReject
            // 
            this.metroBtnReject.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnReject.BackgroundImageDown = null;
            this.metroBtnReject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnReject.BackgroundImageUp = null;
            this.metroBtnReject.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroBtnReject.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroBtnReject.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnReject.IsChecked = false;
            this.metroBtnReject.Location = new System.Drawing.Point(15, 5);
            this.metroBtnReject.Name = "metroBtnReject";
            this.metroBtnReject.Size = new System.Drawing.Size(126, 49);
            this.metroBtnReject.TabIndex = 3;
            this.metroBtnReject.Text = "拒绝";
            this.metroBtnReject.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroBtnReject.UseCustomBackColor = true;
            this.metroBtnReject.UseCustomForeColor = true;
            // 
            // metroBtnReceive
            // 
            this.metroBtnReceive.BackgroundImage = global::allaZa.Properties.Resources.Send;
            this.metroBtnReceive.BackgroundImageDown = null;
            this.metroBtnReceive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnReceive.BackgroundImageUp = null;
            this.metroBtnReceive.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroBtnReceive.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroBtnReceive.ForeColor = System.Drawing.Color.White;
            this.metroBtnReceive.IsChecked = false;
            this.metroBtnReceive.Location = new System.Drawing.Point(177, 5);
            this.metroBtnReceive.Name = "metroBtnReceive";
            this.metroBtnReceive.Size = new System.Drawing.Size(126, 49);
            this.metroBtnReceive.TabIndex = 2;
            this.metroBtnReceive.Text = "接受";
            this.metroBtnReceive.UseCustomBackColor = true;
            this.metroBtnReceive.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212))))); //border color
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(255, 137, 1);
            this.metroLabel2.Location = new System.Drawing.Point(107, 12);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(115, 32);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "新消息";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            this.metroLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.metroLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.metroLabel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            // 
            // FrmNewsNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 390);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroPnlBottom);
            this.Controls.Add(this.metroLblServiceDate);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroGridDetailInfos);
            this.Controls.Add(this.metroLblCreateDate);
            this.Controls.Add(this.metroLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNewsNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmNewsNotice_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridDetailInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailInfoBs)).EndInit();
            this.metroPnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SetWindowPos(
 IntPtr hWnd,              // 窗口句柄
 int hWndInsertAfter,                       // 放置次序的句柄 
 int X,                                     // 水平位置
 int Y,                                     // 垂直位置
 int Width,           // 宽度
 int Height,          // 高度
 int flags
 );
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        private bool blnMouseDown = false;
        private Point ptMouseCurrrnetPos;
        private Point ptMouseNewPos;
        private Point ptFormPos;
        private Point ptFormNewPos;
        private allaZa.FrmOrderMainControl.NewsNoticeControl newsNoticeControl = null;
        private bool isTimerSet = false;
        MetroFramework.Controls.MetroLabel metroLabel1;
        MetroFramework.Controls.MetroLabel metroLblCreateDate;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridDetailInfos;
        MetroFramework.Controls.MetroLabel metroLabel3;
        MetroFramework.Controls.MetroLabel metroLblServiceDate;
        MetroFramework.Controls.MetroPanel metroPnlBottom;
        MetroFramework.Controls.MetroButton metroBtnReject;
        MetroFramework.Controls.MetroButton metroBtnReceive;
        private System.Windows.Forms.BindingSource detailInfoBs;
        MetroFramework.Controls.MetroLabel metroLabel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQtyDataGridViewTextBoxColumn;
        public OrderDal.PosOrderInfo order = null;
        public List<OrderDal.PosOrderDetail> orderDetailList = null;
    }
}
