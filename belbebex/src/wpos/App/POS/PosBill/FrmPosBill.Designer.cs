using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPrintUtil;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;

namespace belbebex.wpos.App.POS.PosBill
{
    partial class FrmPosBill
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPnlContext = new MetroFramework.Controls.MetroPanel();
            this.metroPnlGrid = new MetroFramework.Controls.MetroPanel();
            this.metroGrid1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.metroPnlPage = new MetroFramework.Controls.MetroPanel();
            this.paging = new belbebex.wpos.App.Components.PosMember.View.Paging();
            this.posBillTopControlView1 = new belbebex.wpos.App.Components.PosBill.View.PosBillTopControlView();
            this.colSaleCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRefund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceivable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrunc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTakeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isCancel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isRefund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroPanel1.SuspendLayout();
            this.metroPnlContext.SuspendLayout();
            this.metroPnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.metroPnlPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPnlContext);
            this.metroPanel1.Controls.Add(this.posBillTopControlView1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1024, 768);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPnlContext
            // 
            this.metroPnlContext.Controls.Add(this.metroPnlGrid);
            this.metroPnlContext.Controls.Add(this.metroPnlPage);
            this.metroPnlContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlContext.HorizontalScrollbarBarColor = true;
            this.metroPnlContext.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlContext.HorizontalScrollbarSize = 10;
            this.metroPnlContext.Location = new System.Drawing.Point(0, 50);
            this.metroPnlContext.Name = "metroPnlContext";
            this.metroPnlContext.Size = new System.Drawing.Size(1024, 718);
            this.metroPnlContext.TabIndex = 4;
            this.metroPnlContext.VerticalScrollbarBarColor = true;
            this.metroPnlContext.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlContext.VerticalScrollbarSize = 10;
            // 
            // metroPnlGrid
            // 
            this.metroPnlGrid.Controls.Add(this.metroGrid1);
            this.metroPnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlGrid.HorizontalScrollbarBarColor = true;
            this.metroPnlGrid.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlGrid.HorizontalScrollbarSize = 10;
            this.metroPnlGrid.Location = new System.Drawing.Point(0, 0);
            this.metroPnlGrid.Name = "metroPnlGrid";
            this.metroPnlGrid.Size = new System.Drawing.Size(1024, 676);
            this.metroPnlGrid.TabIndex = 6;
            this.metroPnlGrid.VerticalScrollbarBarColor = true;
            this.metroPnlGrid.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlGrid.VerticalScrollbarSize = 10;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.ColumnHeadersHeight = 48;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSaleCode,
            this.colRefund,
            this.colSaleAmount,
            this.colDiscount,
            this.colGive,
            this.colReceivable,
            this.colTrunc,
            this.colTable,
            this.colTakeout,
            this.colReceived,
            this.colChange,
            this.Id,
            this.isCancel,
            this.isRefund,
            this.IsSync});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.Location = new System.Drawing.Point(0, 0);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowTemplate.Height = 48;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(1024, 676);
            this.metroGrid1.TabIndex = 3;
            // 
            // metroPnlPage
            // 
            this.metroPnlPage.Controls.Add(this.paging);
            this.metroPnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPnlPage.HorizontalScrollbarBarColor = true;
            this.metroPnlPage.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlPage.HorizontalScrollbarSize = 10;
            this.metroPnlPage.Location = new System.Drawing.Point(0, 676);
            this.metroPnlPage.Name = "metroPnlPage";
            this.metroPnlPage.Size = new System.Drawing.Size(1024, 42);
            this.metroPnlPage.TabIndex = 5;
            this.metroPnlPage.VerticalScrollbarBarColor = true;
            this.metroPnlPage.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlPage.VerticalScrollbarSize = 10;
            // 
            // paging
            // 
            this.paging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paging.Location = new System.Drawing.Point(0, 0);
            this.paging.Name = "paging";
            this.paging.Size = new System.Drawing.Size(1024, 42);
            this.paging.TabIndex = 4;
            // 
            // posBillTopControlView1
            // 
            this.posBillTopControlView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posBillTopControlView1.Location = new System.Drawing.Point(0, 0);
            this.posBillTopControlView1.Name = "posBillTopControlView1";
            this.posBillTopControlView1.Size = new System.Drawing.Size(1024, 50);
            this.posBillTopControlView1.TabIndex = 2;
            // 
            // colSaleCode
            // 
            this.colSaleCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSaleCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSaleCode.FillWeight = 150F;
            this.colSaleCode.HeaderText = " 账单号";
            this.colSaleCode.Name = "a";
            this.colSaleCode.ReadOnly = true;
            // 
            // colRefund
            // 
            this.colRefund.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRefund.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRefund.FillWeight = 70F;
            this.colRefund.HeaderText = "退单";
            this.colRefund.Name = "a1";
            this.colRefund.ReadOnly = true;
            // 
            // colSaleAmount
            // 
            this.colSaleAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSaleAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSaleAmount.FillWeight = 90F;
            this.colSaleAmount.HeaderText = "销售额";
            this.colSaleAmount.Name = "c";
            this.colSaleAmount.ReadOnly = true;
            this.colSaleAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colDiscount
            // 
            this.colDiscount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDiscount.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDiscount.FillWeight = 90F;
            this.colDiscount.HeaderText = "折扣额";
            this.colDiscount.Name = "d";
            this.colDiscount.ReadOnly = true;
            // 
            // colGive
            // 
            this.colGive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colGive.DefaultCellStyle = dataGridViewCellStyle9;
            this.colGive.FillWeight = 90F;
            this.colGive.HeaderText = "赠送额";
            this.colGive.Name = "e";
            this.colGive.ReadOnly = true;
            // 
            // colReceivable
            // 
            this.colReceivable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colReceivable.DefaultCellStyle = dataGridViewCellStyle10;
            this.colReceivable.FillWeight = 90F;
            this.colReceivable.HeaderText = "应收额";
            this.colReceivable.Name = "g";
            this.colReceivable.ReadOnly = true;
            // 
            // colTrunc
            // 
            this.colTrunc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTrunc.DefaultCellStyle = dataGridViewCellStyle11;
            this.colTrunc.FillWeight = 70F;
            this.colTrunc.HeaderText = "抹零";
            this.colTrunc.Name = "h";
            this.colTrunc.ReadOnly = true;
            // 
            // colTable
            // 
            this.colTable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTable.DefaultCellStyle = dataGridViewCellStyle12;
            this.colTable.FillWeight = 70F;
            this.colTable.HeaderText = "桌台";
            this.colTable.Name = "i";
            this.colTable.ReadOnly = true;
            // 
            // colTakeout
            // 
            this.colTakeout.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTakeout.DefaultCellStyle = dataGridViewCellStyle13;
            this.colTakeout.FillWeight = 105F;
            this.colTakeout.HeaderText = "外卖订单";
            this.colTakeout.Name = "a3";
            this.colTakeout.ReadOnly = true;
            // 
            // colReceived
            // 
            this.colReceived.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colReceived.DefaultCellStyle = dataGridViewCellStyle14;
            this.colReceived.FillWeight = 90F;
            this.colReceived.HeaderText = "实收额";
            this.colReceived.Name = "j";
            this.colReceived.ReadOnly = true;
            // 
            // colChange
            // 
            this.colChange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colChange.DefaultCellStyle = dataGridViewCellStyle15;
            this.colChange.FillWeight = 70F;
            this.colChange.HeaderText = "找零";
            this.colChange.Name = "k";
            this.colChange.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.FillWeight = 1F;
            this.Id.HeaderText = " ID";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            this.Id.Width = 5;
            // 
            // isCancel
            // 
            this.isCancel.HeaderText = "isCancel";
            this.isCancel.Name = "isCancel";
            this.isCancel.ReadOnly = true;
            this.isCancel.Visible = false;
            // 
            // isRefund
            // 
            this.isRefund.HeaderText = "isRefund";
            this.isRefund.Name = "isRefund";
            this.isRefund.ReadOnly = true;
            this.isRefund.Visible = false;
            // 
            // IsSync
            // 
            this.IsSync.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IsSync.DefaultCellStyle = dataGridViewCellStyle16;
            this.IsSync.FillWeight = 105F;
            this.IsSync.HeaderText = "是否同步";
            this.IsSync.Name = "IsSync";
            this.IsSync.ReadOnly = true;
            // 
            // FrmPosBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroPanel1);
            this.Name = "FrmPosBill";
            this.Size = new System.Drawing.Size(1024, 768);
            this.metroPanel1.ResumeLayout(false);
            this.metroPnlContext.ResumeLayout(false);
            this.metroPnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.metroPnlPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.PosBill.View.PosBillTopControlView posBillTopControlView1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGrid1;
        private MetroFramework.Controls.MetroPanel metroPnlContext;
        private Paging paging;
        private MetroPanel metroPnlGrid;
        private MetroPanel metroPnlPage;
        private DataGridViewTextBoxColumn colSaleCode;
        private DataGridViewTextBoxColumn colRefund;
        private DataGridViewTextBoxColumn colSaleAmount;
        private DataGridViewTextBoxColumn colDiscount;
        private DataGridViewTextBoxColumn colGive;
        private DataGridViewTextBoxColumn colReceivable;
        private DataGridViewTextBoxColumn colTrunc;
        private DataGridViewTextBoxColumn colTable;
        private DataGridViewTextBoxColumn colTakeout;
        private DataGridViewTextBoxColumn colReceived;
        private DataGridViewTextBoxColumn colChange;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn isCancel;
        private DataGridViewTextBoxColumn isRefund;
        private DataGridViewTextBoxColumn IsSync;

    }
}
