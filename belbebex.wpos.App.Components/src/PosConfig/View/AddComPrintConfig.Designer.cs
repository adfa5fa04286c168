namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class AddComPrintConfig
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
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnDelete = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.CmbBaud = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.ComPort = new MetroFramework.Controls.MetroComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btn80 = new MetroFramework.Controls.MetroButton();
            this.btn58 = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.BtnConnect = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.metroPanel3.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.btnOK);
            this.metroPanel3.Controls.Add(this.btnCancel);
            this.metroPanel3.Controls.Add(this.btnDelete);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(20, 341);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(462, 39);
            this.metroPanel3.TabIndex = 3;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.IsChecked = false;
            this.btnOK.Location = new System.Drawing.Point(219, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(243, 39);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.btnCancel.Size = new System.Drawing.Size(222, 39);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseSelectable = true;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageDown = null;
            this.btnDelete.BackgroundImageUp = null;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnDelete.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnDelete.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDelete.IsChecked = false;
            this.btnDelete.Location = new System.Drawing.Point(155, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(135, 36);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.CmbBaud);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.ComPort);
            this.metroPanel1.Controls.Add(this.txtName);
            this.metroPanel1.Controls.Add(this.btn80);
            this.metroPanel1.Controls.Add(this.btn58);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.BtnConnect);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(462, 281);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // CmbBaud
            // 
            this.CmbBaud.FormattingEnabled = true;
            this.CmbBaud.ItemHeight = 24;
            this.CmbBaud.Items.AddRange(new object[] {
            "256000",
            "128000",
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.CmbBaud.Location = new System.Drawing.Point(170, 165);
            this.CmbBaud.Name = "CmbBaud";
            this.CmbBaud.Size = new System.Drawing.Size(144, 30);
            this.CmbBaud.TabIndex = 44;
            this.CmbBaud.UseSelectable = true;
            this.CmbBaud.SelectedIndexChanged += new System.EventHandler(this.CmbBaud_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(28, 168);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(82, 24);
            this.metroLabel1.TabIndex = 43;
            this.metroLabel1.Text = "波特率：";
            // 
            // ComPort
            // 
            this.ComPort.FormattingEnabled = true;
            this.ComPort.ItemHeight = 24;
            this.ComPort.Location = new System.Drawing.Point(170, 101);
            this.ComPort.Name = "ComPort";
            this.ComPort.Size = new System.Drawing.Size(144, 30);
            this.ComPort.TabIndex = 42;
            this.ComPort.UseSelectable = true;
            this.ComPort.SelectedIndexChanged += new System.EventHandler(this.ComPort_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(170, 34);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(257, 29);
            this.txtName.TabIndex = 40;
            // 
            // btn80
            // 
            this.btn80.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.btn80.BackgroundImageDown = null;
            this.btn80.BackgroundImageUp = null;
            this.btn80.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btn80.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn80.ForeColor = System.Drawing.Color.Black;
            this.btn80.IsChecked = false;
            this.btn80.Location = new System.Drawing.Point(341, 237);
            this.btn80.Name = "btn80";
            this.btn80.Size = new System.Drawing.Size(86, 24);
            this.btn80.TabIndex = 39;
            this.btn80.Text = "80mm";
            this.btn80.UseCustomBackColor = true;
            this.btn80.UseCustomForeColor = true;
            this.btn80.UseSelectable = true;
            this.btn80.Click += new System.EventHandler(this.btn80_Click);
            // 
            // btn58
            // 
            this.btn58.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btn58.BackgroundImageDown = null;
            this.btn58.BackgroundImageUp = null;
            this.btn58.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btn58.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn58.ForeColor = System.Drawing.Color.White;
            this.btn58.IsChecked = false;
            this.btn58.Location = new System.Drawing.Point(170, 237);
            this.btn58.Name = "btn58";
            this.btn58.Size = new System.Drawing.Size(86, 24);
            this.btn58.TabIndex = 38;
            this.btn58.Text = "58mm";
            this.btn58.UseCustomBackColor = true;
            this.btn58.UseCustomForeColor = true;
            this.btn58.UseSelectable = true;
            this.btn58.Click += new System.EventHandler(this.btn58_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(28, 237);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(136, 24);
            this.metroLabel5.TabIndex = 37;
            this.metroLabel5.Text = "打印纸张类型：";
            // 
            // BtnConnect
            // 
            this.BtnConnect.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnConnect.BackgroundImageDown = null;
            this.BtnConnect.BackgroundImageUp = null;
            this.BtnConnect.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.BtnConnect.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnConnect.ForeColor = System.Drawing.Color.White;
            this.BtnConnect.IsChecked = false;
            this.BtnConnect.Location = new System.Drawing.Point(341, 102);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(86, 24);
            this.BtnConnect.TabIndex = 26;
            this.BtnConnect.Text = "连接测试";
            this.BtnConnect.UseCustomBackColor = true;
            this.BtnConnect.UseCustomForeColor = true;
            this.BtnConnect.UseSelectable = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(28, 101);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(82, 24);
            this.metroLabel7.TabIndex = 24;
            this.metroLabel7.Text = "端口号：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(28, 35);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(118, 24);
            this.metroLabel6.TabIndex = 22;
            this.metroLabel6.Text = "打印机名称：";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // AddComPrintConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 400);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroPanel3);
            this.KeyPreview = true;
            this.Name = "AddComPrintConfig";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "添加串口打印机";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddComPrintConfig_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddComPrintConfig_KeyDown);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroButton btnDelete;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton BtnConnect;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private System.Windows.Forms.TextBox txtName;
        private MetroFramework.Controls.MetroButton btn80;
        private MetroFramework.Controls.MetroButton btn58;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox ComPort;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox CmbBaud;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
