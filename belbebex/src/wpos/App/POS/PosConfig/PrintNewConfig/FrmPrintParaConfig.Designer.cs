namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class FrmPrintParaConfig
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
            this.timerCom = new System.Windows.Forms.Timer(this.components);
            this.timerBaud = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerShowStatus = new System.Windows.Forms.Timer(this.components);
            this.timerCheck = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.metroGrid1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsInUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.btnEdit = new MetroFramework.Controls.MetroButton();
            this.btnDel = new MetroFramework.Controls.MetroButton();
            this.btnComNew = new MetroFramework.Controls.MetroButton();
            this.btnCom = new MetroFramework.Controls.MetroButton();
            this.btnAdd = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.serialDetection = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerCom
            // 
            this.timerCom.Interval = 200;
            this.timerCom.Tick += new System.EventHandler(this.timerCom_Tick);
            // 
            // timerBaud
            // 
            this.timerBaud.Interval = 1000;
            this.timerBaud.Tick += new System.EventHandler(this.timerBaud_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timerShowStatus
            // 
            this.timerShowStatus.Enabled = true;
            this.timerShowStatus.Interval = 200;
            this.timerShowStatus.Tick += new System.EventHandler(this.timerShowStatus_Tick);
            // 
            // timerCheck
            // 
            this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.ColumnHeadersHeight = 35;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.PrintName,
            this.PrintTypeName,
            this.PrintPort,
            this.PrintStatus,
            this.IsInUse,
            this.PrintID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.White;
            this.metroGrid1.Location = new System.Drawing.Point(0, 103);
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
            this.metroGrid1.RowHeadersWidth = 35;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowTemplate.Height = 35;
            this.metroGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(1024, 665);
            this.metroGrid1.TabIndex = 9;
            // 
            // No
            // 
            this.No.DataPropertyName = "SN";
            this.No.HeaderText = "序号";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            // 
            // PrintName
            // 
            this.PrintName.DataPropertyName = "PrintName";
            this.PrintName.HeaderText = "名称";
            this.PrintName.Name = "PrintName";
            this.PrintName.ReadOnly = true;
            // 
            // PrintTypeName
            // 
            this.PrintTypeName.DataPropertyName = "PrintTypeName";
            this.PrintTypeName.HeaderText = "类型";
            this.PrintTypeName.Name = "PrintTypeName";
            this.PrintTypeName.ReadOnly = true;
            // 
            // PrintPort
            // 
            this.PrintPort.DataPropertyName = "PrintPort";
            this.PrintPort.HeaderText = "端口";
            this.PrintPort.Name = "PrintPort";
            this.PrintPort.ReadOnly = true;
            // 
            // PrintStatus
            // 
            this.PrintStatus.DataPropertyName = "PrintStatus";
            this.PrintStatus.HeaderText = "链接状态";
            this.PrintStatus.Name = "PrintStatus";
            this.PrintStatus.ReadOnly = true;
            // 
            // IsInUse
            // 
            this.IsInUse.DataPropertyName = "IsInUse";
            this.IsInUse.HeaderText = "启用";
            this.IsInUse.Name = "IsInUse";
            this.IsInUse.ReadOnly = true;
            this.IsInUse.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsInUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IsInUse.Visible = false;
            // 
            // PrintID
            // 
            this.PrintID.DataPropertyName = "PrintID";
            this.PrintID.HeaderText = "ID";
            this.PrintID.Name = "PrintID";
            this.PrintID.ReadOnly = true;
            this.PrintID.Visible = false;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.metroPanel2.Controls.Add(this.metroButton1);
            this.metroPanel2.Controls.Add(this.btnEdit);
            this.metroPanel2.Controls.Add(this.btnDel);
            this.metroPanel2.Controls.Add(this.btnComNew);
            this.metroPanel2.Controls.Add(this.btnCom);
            this.metroPanel2.Controls.Add(this.btnAdd);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 55);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1024, 48);
            this.metroPanel2.TabIndex = 8;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroButton1
            // 
            this.metroButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(257, 6);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(124, 32);
            this.metroButton1.TabIndex = 8;
            this.metroButton1.Text = "驱动列表";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnEdit.BackgroundImageDown = null;
            this.btnEdit.BackgroundImageUp = null;
            this.btnEdit.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnEdit.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnEdit.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.IsChecked = false;
            this.btnEdit.IsShowBottomLine = false;
            this.btnEdit.Location = new System.Drawing.Point(704, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(124, 32);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.Text = "修改";
            this.btnEdit.UseCustomBackColor = true;
            this.btnEdit.UseCustomForeColor = true;
            this.btnEdit.UseSelectable = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnDel.BackgroundImageDown = null;
            this.btnDel.BackgroundImageUp = null;
            this.btnDel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDel.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnDel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.IsChecked = false;
            this.btnDel.IsShowBottomLine = false;
            this.btnDel.Location = new System.Drawing.Point(860, 6);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(124, 32);
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "删除";
            this.btnDel.UseCustomBackColor = true;
            this.btnDel.UseCustomForeColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnComNew
            // 
            this.btnComNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnComNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnComNew.BackgroundImageDown = null;
            this.btnComNew.BackgroundImageUp = null;
            this.btnComNew.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnComNew.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnComNew.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnComNew.ForeColor = System.Drawing.Color.White;
            this.btnComNew.IsChecked = false;
            this.btnComNew.IsShowBottomLine = false;
            this.btnComNew.Location = new System.Drawing.Point(403, 6);
            this.btnComNew.Name = "btnComNew";
            this.btnComNew.Size = new System.Drawing.Size(124, 32);
            this.btnComNew.TabIndex = 4;
            this.btnComNew.Text = "检测串口状态";
            this.btnComNew.UseCustomBackColor = true;
            this.btnComNew.UseCustomForeColor = true;
            this.btnComNew.UseSelectable = true;
            this.btnComNew.Click += new System.EventHandler(this.btnComNew_Click);
            // 
            // btnCom
            // 
            this.btnCom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnCom.BackgroundImageDown = null;
            this.btnCom.BackgroundImageUp = null;
            this.btnCom.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCom.Enabled = false;
            this.btnCom.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnCom.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCom.ForeColor = System.Drawing.Color.White;
            this.btnCom.IsChecked = false;
            this.btnCom.IsShowBottomLine = false;
            this.btnCom.Location = new System.Drawing.Point(116, 6);
            this.btnCom.Name = "btnCom";
            this.btnCom.Size = new System.Drawing.Size(124, 32);
            this.btnCom.TabIndex = 4;
            this.btnCom.Text = "检测串口";
            this.btnCom.UseCustomBackColor = true;
            this.btnCom.UseCustomForeColor = true;
            this.btnCom.UseSelectable = true;
            this.btnCom.Visible = false;
            this.btnCom.Click += new System.EventHandler(this.btnCom_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnAdd.BackgroundImageDown = null;
            this.btnAdd.BackgroundImageUp = null;
            this.btnAdd.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAdd.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnAdd.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsShowBottomLine = false;
            this.btnAdd.Location = new System.Drawing.Point(550, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(124, 32);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseCustomBackColor = true;
            this.btnAdd.UseCustomForeColor = true;
            this.btnAdd.UseSelectable = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // serialDetection
            // 
            this.serialDetection.Tick += new System.EventHandler(this.serialDetection_Tick);
            // 
            // FrmPrintParaConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.metroGrid1);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrintParaConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmComPrintConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintParaConfig_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton btnAdd;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGrid1;
        private MetroFramework.Controls.MetroButton btnCom;
        private System.Windows.Forms.Timer timerCom;
        private System.Windows.Forms.Timer timerBaud;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timerShowStatus;
        private System.Windows.Forms.Timer timerCheck;
        private MetroFramework.Controls.MetroButton btnDel;
        private MetroFramework.Controls.MetroButton btnEdit;
        private MetroFramework.Controls.MetroButton metroButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsInUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintID;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer serialDetection;
        private MetroFramework.Controls.MetroButton btnComNew;
    }
}
