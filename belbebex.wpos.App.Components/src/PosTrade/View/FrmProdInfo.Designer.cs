namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmProdInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle prodNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle unitStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ProdGrid = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.ProdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnOKk = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPnlFill = new MetroFramework.Controls.MetroPanel();
            this.metroPnlTop = new MetroFramework.Controls.MetroPanel();
            this.metroLbl = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProdGrid)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.metroPnlFill.SuspendLayout();
            this.metroPnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProdGrid
            // 
            this.ProdGrid.AllowUserToAddRows = false;
            this.ProdGrid.AllowUserToDeleteRows = false;
            this.ProdGrid.AllowUserToResizeColumns = false;
            this.ProdGrid.AllowUserToResizeRows = false;
            this.ProdGrid.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ProdGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProdGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ProdGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.White;
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            headerStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.ProdGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProdGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProdName,
            this.Unit,
            this.Price,
            this.ID});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            cellStyle.SelectionForeColor = System.Drawing.Color.White;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ProdGrid.DefaultCellStyle = cellStyle;
            this.ProdGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ProdGrid.EnableHeadersVisualStyles = false;
            this.ProdGrid.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ProdGrid.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ProdGrid.Location = new System.Drawing.Point(0, 49);
            this.ProdGrid.Name = "ProdGrid";
            this.ProdGrid.ReadOnly = true;
            this.ProdGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            rowHeaderStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.ProdGrid.RowHeadersVisible = false;
            this.ProdGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ProdGrid.RowTemplate.Height = 35;
            this.ProdGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProdGrid.Size = new System.Drawing.Size(551, 341);
            this.ProdGrid.TabIndex = 0;
            this.ProdGrid.MouseCaptureChanged += new System.EventHandler(this.btnClose_MouseCaptureChanged);
            // 
            // ProdName
            // 
            this.ProdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            prodNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProdName.DefaultCellStyle = prodNameStyle;
            this.ProdName.FillWeight = 120F;
            this.ProdName.HeaderText = "  品名";
            this.ProdName.Name = "ProdName";
            this.ProdName.ReadOnly = true;
            // 
            // Unit
            // 
            this.Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            unitStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Unit.DefaultCellStyle = unitStyle;
            this.Unit.FillWeight = 90F;
            this.Unit.HeaderText = "  单位";
            this.Unit.Name = "Unit";
            this.Unit.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Price.DefaultCellStyle = priceStyle;
            this.Price.HeaderText = "  价格（元）";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(275, 53);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOKk
            // 
            this.btnOKk.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.btnOKk.BackgroundImageDown = null;
            this.btnOKk.BackgroundImageUp = null;
            this.btnOKk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOKk.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOKk.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOKk.ForeColor = System.Drawing.Color.White;
            this.btnOKk.IsChecked = false;
            this.btnOKk.Location = new System.Drawing.Point(275, 0);
            this.btnOKk.Name = "btnOKk";
            this.btnOKk.Size = new System.Drawing.Size(276, 53);
            this.btnOKk.TabIndex = 2;
            this.btnOKk.Text = "确定";
            this.btnOKk.UseCustomBackColor = true;
            this.btnOKk.UseCustomForeColor = true;
            this.btnOKk.UseSelectable = true;
            this.btnOKk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOKk);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 450);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(551, 53);
            this.metroPanel1.TabIndex = 3;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPnlFill
            // 
            this.metroPnlFill.Controls.Add(this.metroPnlTop);
            this.metroPnlFill.Controls.Add(this.ProdGrid);
            this.metroPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlFill.HorizontalScrollbarBarColor = true;
            this.metroPnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlFill.HorizontalScrollbarSize = 10;
            this.metroPnlFill.Location = new System.Drawing.Point(20, 60);
            this.metroPnlFill.Name = "metroPnlFill";
            this.metroPnlFill.Size = new System.Drawing.Size(551, 390);
            this.metroPnlFill.TabIndex = 4;
            this.metroPnlFill.VerticalScrollbarBarColor = true;
            this.metroPnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlFill.VerticalScrollbarSize = 10;
            // 
            // metroPnlTop
            // 
            this.metroPnlTop.Controls.Add(this.metroLbl);
            this.metroPnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlTop.HorizontalScrollbarBarColor = true;
            this.metroPnlTop.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlTop.HorizontalScrollbarSize = 10;
            this.metroPnlTop.Location = new System.Drawing.Point(0, 0);
            this.metroPnlTop.Name = "metroPnlTop";
            this.metroPnlTop.Size = new System.Drawing.Size(551, 49);
            this.metroPnlTop.TabIndex = 5;
            this.metroPnlTop.VerticalScrollbarBarColor = true;
            this.metroPnlTop.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlTop.VerticalScrollbarSize = 10;
            // 
            // metroLbl
            // 
            this.metroLbl.AutoSize = true;
            this.metroLbl.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLbl.FontSize = MetroFramework.MetroLabelSize.Px22;
            this.metroLbl.Location = new System.Drawing.Point(3, 10);
            this.metroLbl.Name = "metroLbl";
            this.metroLbl.Size = new System.Drawing.Size(321, 30);
            this.metroLbl.TabIndex = 2;
            this.metroLbl.Text = "请录入更多关键词获取精确结果";
            // 
            // FrmProdInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(591, 523);
            this.ControlBox = false;
            this.Controls.Add(this.metroPnlFill);
            this.Controls.Add(this.metroPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProdInfo";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "商品选择";
            this.Shown += new System.EventHandler(this.FrmProdInfo_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmProdInfo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ProdGrid)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.metroPnlFill.ResumeLayout(false);
            this.metroPnlTop.ResumeLayout(false);
            this.metroPnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid ProdGrid;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOKk;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private MetroFramework.Controls.MetroPanel metroPnlFill;
        private MetroFramework.Controls.MetroPanel metroPnlTop;
        private MetroFramework.Controls.MetroLabel metroLbl;
    }
}
