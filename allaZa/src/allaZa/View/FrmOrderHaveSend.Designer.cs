namespace allaZa.View
{
    partial class FrmOrderHaveSend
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderHaveSend));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLblCustomerName = new MetroFramework.Controls.MetroLabel();
            this.metroLblCreateTime = new MetroFramework.Controls.MetroLabel();
            this.metroLblCurrentStatus = new MetroFramework.Controls.MetroLabel();
            this.metroLblSendWay = new MetroFramework.Controls.MetroLabel();
            this.metroLblCustomerTel = new MetroFramework.Controls.MetroLabel();
            this.metroBtnClose = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroGridDetailInfo = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.colRowNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetailNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderDetailBs = new System.Windows.Forms.BindingSource(this.components);
            this.metroLblDispatcherPhone = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroLblDispatcherName = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridDetailInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailBs)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel1.Location = new System.Drawing.Point(23, 99);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(112, 27);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "顾客姓名：";
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel2.Location = new System.Drawing.Point(23, 139);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(112, 27);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "下单时间：";
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel3.Location = new System.Drawing.Point(23, 217);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(112, 27);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "当前状态：";
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel4.Location = new System.Drawing.Point(435, 99);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(112, 27);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "顾客电话：";
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel5.Location = new System.Drawing.Point(435, 139);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(112, 27);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "配送方式：";
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroLblCustomerName
            // 
            this.metroLblCustomerName.AutoSize = true;
            this.metroLblCustomerName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCustomerName.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLblCustomerName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCustomerName.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCustomerName.Location = new System.Drawing.Point(141, 99);
            this.metroLblCustomerName.Name = "metroLblCustomerName";
            this.metroLblCustomerName.Size = new System.Drawing.Size(72, 27);
            this.metroLblCustomerName.TabIndex = 5;
            this.metroLblCustomerName.Text = "诸葛亮";
            this.metroLblCustomerName.UseCustomForeColor = true;
            // 
            // metroLblCreateTime
            // 
            this.metroLblCreateTime.AutoSize = true;
            this.metroLblCreateTime.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCreateTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblCreateTime.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCreateTime.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCreateTime.Location = new System.Drawing.Point(141, 145);
            this.metroLblCreateTime.Name = "metroLblCreateTime";
            this.metroLblCreateTime.Size = new System.Drawing.Size(94, 21);
            this.metroLblCreateTime.TabIndex = 6;
            this.metroLblCreateTime.Text = "下午15：37";
            this.metroLblCreateTime.UseCustomForeColor = true;
            // 
            // metroLblCurrentStatus
            // 
            this.metroLblCurrentStatus.AutoSize = true;
            this.metroLblCurrentStatus.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCurrentStatus.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblCurrentStatus.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCurrentStatus.Location = new System.Drawing.Point(141, 223);
            this.metroLblCurrentStatus.Name = "metroLblCurrentStatus";
            this.metroLblCurrentStatus.Size = new System.Drawing.Size(158, 21);
            this.metroLblCurrentStatus.TabIndex = 7;
            this.metroLblCurrentStatus.Text = "下午15：37配送完毕";
            this.metroLblCurrentStatus.UseCustomForeColor = true;
            // 
            // metroLblSendWay
            // 
            this.metroLblSendWay.AutoSize = true;
            this.metroLblSendWay.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblSendWay.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblSendWay.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblSendWay.Location = new System.Drawing.Point(542, 142);
            this.metroLblSendWay.Name = "metroLblSendWay";
            this.metroLblSendWay.Size = new System.Drawing.Size(82, 24);
            this.metroLblSendWay.TabIndex = 8;
            this.metroLblSendWay.Text = "美团专送";
            this.metroLblSendWay.UseCustomForeColor = true;
            // 
            // metroLblCustomerTel
            // 
            this.metroLblCustomerTel.AutoSize = true;
            this.metroLblCustomerTel.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCustomerTel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblCustomerTel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCustomerTel.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCustomerTel.Location = new System.Drawing.Point(542, 105);
            this.metroLblCustomerTel.Name = "metroLblCustomerTel";
            this.metroLblCustomerTel.Size = new System.Drawing.Size(109, 21);
            this.metroLblCustomerTel.TabIndex = 9;
            this.metroLblCustomerTel.Text = "13000000001";
            this.metroLblCustomerTel.UseCustomForeColor = true;
            // 
            // metroBtnClose
            // 
            this.metroBtnClose.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnClose.BackgroundImageDown = null;
            this.metroBtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnClose.BackgroundImageUp = null;
            this.metroBtnClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnClose.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnClose.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroBtnClose.IsChecked = false;
            this.metroBtnClose.IsShowBottomLine = false;
            this.metroBtnClose.IsShowDottLine = false;
            this.metroBtnClose.IsShowRightDottLine = false;
            this.metroBtnClose.Location = new System.Drawing.Point(267, 507);
            this.metroBtnClose.Name = "metroBtnClose";
            this.metroBtnClose.Size = new System.Drawing.Size(127, 43);
            this.metroBtnClose.TabIndex = 11;
            this.metroBtnClose.Text = "关闭";
            this.metroBtnClose.Theme = MetroFramework.MetroThemeStyle.Custom;
            this.metroBtnClose.UseCustomBackColor = true;
            this.metroBtnClose.UseCustomForeColor = true;
            this.metroBtnClose.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroGridDetailInfo);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.IsShowBottomLine = false;
            this.metroPanel1.IsShowDottLine = false;
            this.metroPanel1.IsShowRightLine = false;
            this.metroPanel1.Location = new System.Drawing.Point(14, 274);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(625, 227);
            this.metroPanel1.TabIndex = 12;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.UseCustomForeColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroGridDetailInfo
            // 
            this.metroGridDetailInfo.AllowUserToAddRows = false;
            this.metroGridDetailInfo.AllowUserToDeleteRows = false;
            this.metroGridDetailInfo.AllowUserToResizeColumns = false;
            this.metroGridDetailInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.metroGridDetailInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridDetailInfo.AutoGenerateColumns = false;
            this.metroGridDetailInfo.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridDetailInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridDetailInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridDetailInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGridDetailInfo.ColumnHeadersVisible = false;
            this.metroGridDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowNoDataGridViewTextBoxColumn,
            this.colOrderIdDataGridViewTextBoxColumn,
            this.colDetailNameDataGridViewTextBoxColumn,
            this.colQtyDataGridViewTextBoxColumn});
            this.metroGridDetailInfo.DataSource = this.OrderDetailBs;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(213, 213, 213);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(195, 146, 88);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridDetailInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridDetailInfo.EnableHeadersVisualStyles = false;
            this.metroGridDetailInfo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridDetailInfo.GridColor = System.Drawing.Color.White;
            this.metroGridDetailInfo.Location = new System.Drawing.Point(23, 11);
            this.metroGridDetailInfo.MultiSelect = false;
            this.metroGridDetailInfo.Name = "metroGridDetailInfo";
            this.metroGridDetailInfo.ReadOnly = true;
            this.metroGridDetailInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridDetailInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridDetailInfo.RowHeadersVisible = false;
            this.metroGridDetailInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridDetailInfo.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGridDetailInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.metroGridDetailInfo.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.metroGridDetailInfo.RowTemplate.Height = 40;
            this.metroGridDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridDetailInfo.Size = new System.Drawing.Size(579, 205);
            this.metroGridDetailInfo.TabIndex = 11;
            // 
            // colRowNoDataGridViewTextBoxColumn
            // 
            this.colRowNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRowNoDataGridViewTextBoxColumn.DataPropertyName = "ColRowNo";
            this.colRowNoDataGridViewTextBoxColumn.HeaderText = "ColRowNo";
            this.colRowNoDataGridViewTextBoxColumn.Name = "colRowNoDataGridViewTextBoxColumn";
            this.colRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colOrderIdDataGridViewTextBoxColumn
            // 
            this.colOrderIdDataGridViewTextBoxColumn.DataPropertyName = "ColOrderId";
            this.colOrderIdDataGridViewTextBoxColumn.HeaderText = "ColOrderId";
            this.colOrderIdDataGridViewTextBoxColumn.Name = "colOrderIdDataGridViewTextBoxColumn";
            this.colOrderIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.colOrderIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // colDetailNameDataGridViewTextBoxColumn
            // 
            this.colDetailNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDetailNameDataGridViewTextBoxColumn.DataPropertyName = "ColDetailName";
            this.colDetailNameDataGridViewTextBoxColumn.HeaderText = "ColDetailName";
            this.colDetailNameDataGridViewTextBoxColumn.Name = "colDetailNameDataGridViewTextBoxColumn";
            this.colDetailNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colQtyDataGridViewTextBoxColumn
            // 
            this.colQtyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colQtyDataGridViewTextBoxColumn.DataPropertyName = "ColQty";
            this.colQtyDataGridViewTextBoxColumn.HeaderText = "ColQty";
            this.colQtyDataGridViewTextBoxColumn.Name = "colQtyDataGridViewTextBoxColumn";
            this.colQtyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // OrderDetailBs
            // 
            this.OrderDetailBs.DataSource = typeof(allaZa.GridData.HaveSendedDetailInfoGridClass);
            // 
            // metroLblDispatcherPhone
            // 
            this.metroLblDispatcherPhone.AutoSize = true;
            this.metroLblDispatcherPhone.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblDispatcherPhone.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblDispatcherPhone.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblDispatcherPhone.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblDispatcherPhone.Location = new System.Drawing.Point(542, 186);
            this.metroLblDispatcherPhone.Name = "metroLblDispatcherPhone";
            this.metroLblDispatcherPhone.Size = new System.Drawing.Size(109, 21);
            this.metroLblDispatcherPhone.TabIndex = 14;
            this.metroLblDispatcherPhone.Text = "13000000002";
            this.metroLblDispatcherPhone.UseCustomForeColor = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel7.Location = new System.Drawing.Point(415, 180);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(132, 27);
            this.metroLabel7.TabIndex = 13;
            this.metroLabel7.Text = "配送员电话：";
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel9.Location = new System.Drawing.Point(3, 180);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(132, 27);
            this.metroLabel9.TabIndex = 15;
            this.metroLabel9.Text = "配送员姓名：";
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // metroLblDispatcherName
            // 
            this.metroLblDispatcherName.AutoSize = true;
            this.metroLblDispatcherName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblDispatcherName.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLblDispatcherName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblDispatcherName.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblDispatcherName.Location = new System.Drawing.Point(141, 180);
            this.metroLblDispatcherName.Name = "metroLblDispatcherName";
            this.metroLblDispatcherName.Size = new System.Drawing.Size(52, 27);
            this.metroLblDispatcherName.TabIndex = 16;
            this.metroLblDispatcherName.Text = "曹操";
            this.metroLblDispatcherName.UseCustomForeColor = true;
            // 
            // FrmOrderHaveSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 558);
            this.ControlBox = false;
            this.Controls.Add(this.metroLblDispatcherName);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.metroLblDispatcherPhone);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroBtnClose);
            this.Controls.Add(this.metroLblCustomerTel);
            this.Controls.Add(this.metroLblSendWay);
            this.Controls.Add(this.metroLblCurrentStatus);
            this.Controls.Add(this.metroLblCreateTime);
            this.Controls.Add(this.metroLblCustomerName);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Movable = false;
            this.Name = "FrmOrderHaveSend";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "已配送订单";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmOrderHaveSend_Load);
            this.metroPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridDetailInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailBs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLblCustomerName;
        private MetroFramework.Controls.MetroLabel metroLblCreateTime;
        private MetroFramework.Controls.MetroLabel metroLblCurrentStatus;
        private MetroFramework.Controls.MetroLabel metroLblSendWay;
        private MetroFramework.Controls.MetroLabel metroLblCustomerTel;
        private MetroFramework.Controls.MetroButton metroBtnClose;
        private System.Windows.Forms.BindingSource OrderDetailBs;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridDetailInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQtyDataGridViewTextBoxColumn;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        public MetroFramework.Controls.MetroLabel metroLblDispatcherName;
        public MetroFramework.Controls.MetroLabel metroLblDispatcherPhone;
    }
}
