namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class ElectronicWeigherConfig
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cattyToKilogramCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.autoweight_panel = new System.Windows.Forms.Panel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.autoweight_ComboBox = new MetroFramework.Controls.MetroComboBox();
            this.autoClose = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.ComBoxBaud = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.ComBoxCom = new MetroFramework.Controls.MetroComboBox();
            this.ComBoxType = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.metroPanel1.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.autoweight_panel.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.autoweight_panel);
            this.metroPanel1.Controls.Add(this.autoClose);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.Controls.Add(this.ComBoxBaud);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.ComBoxCom);
            this.metroPanel1.Controls.Add(this.ComBoxType);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1024, 713);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.label1);
            this.metroPanel3.Controls.Add(this.cattyToKilogramCheckBox);
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(638, 294);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(383, 100);
            this.metroPanel3.TabIndex = 14;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(7, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(367, 42);
            this.label1.TabIndex = 13;
            this.label1.Text = "公斤称需要在软件上按市斤进行称重销售时，请勾选此\r\n参数（惠管家后台在商品档案界面新增商品时，请按市\r\n斤新增）";
            // 
            // cattyToKilogramCheckBox
            // 
            this.cattyToKilogramCheckBox.AutoSize = true;
            this.cattyToKilogramCheckBox.Location = new System.Drawing.Point(12, 12);
            this.cattyToKilogramCheckBox.Name = "cattyToKilogramCheckBox";
            this.cattyToKilogramCheckBox.Size = new System.Drawing.Size(106, 21);
            this.cattyToKilogramCheckBox.TabIndex = 12;
            this.cattyToKilogramCheckBox.Text = "公斤转市斤";
            this.cattyToKilogramCheckBox.UseSelectable = true;
            // 
            // autoweight_panel
            // 
            this.autoweight_panel.BackColor = System.Drawing.Color.Transparent;
            this.autoweight_panel.Controls.Add(this.metroLabel5);
            this.autoweight_panel.Controls.Add(this.autoweight_ComboBox);
            this.autoweight_panel.Location = new System.Drawing.Point(14, 308);
            this.autoweight_panel.Name = "autoweight_panel";
            this.autoweight_panel.Size = new System.Drawing.Size(579, 63);
            this.autoweight_panel.TabIndex = 13;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel5.Location = new System.Drawing.Point(28, 13);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(172, 35);
            this.metroLabel5.TabIndex = 9;
            this.metroLabel5.Text = "请选择取重方式：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoweight_ComboBox
            // 
            this.autoweight_ComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "原自动取重",
            "连续取重"});
            this.autoweight_ComboBox.FormattingEnabled = true;
            this.autoweight_ComboBox.ItemHeight = 24;
            this.autoweight_ComboBox.Items.AddRange(new object[] {
            "原自动取重",
            "连续取重"});
            this.autoweight_ComboBox.Location = new System.Drawing.Point(232, 18);
            this.autoweight_ComboBox.Name = "autoweight_ComboBox";
            this.autoweight_ComboBox.Size = new System.Drawing.Size(309, 30);
            this.autoweight_ComboBox.TabIndex = 10;
            this.autoweight_ComboBox.UseSelectable = true;
            this.autoweight_ComboBox.SelectedIndexChanged += new System.EventHandler(this.autoweight_ComboBox_SelectedIndexChanged);
            // 
            // autoClose
            // 
            this.autoClose.AutoSize = true;
            this.autoClose.Location = new System.Drawing.Point(650, 261);
            this.autoClose.Name = "autoClose";
            this.autoClose.Size = new System.Drawing.Size(250, 21);
            this.autoClose.TabIndex = 12;
            this.autoClose.Text = "获取到重量后自动关闭取重窗口";
            this.autoClose.UseSelectable = true;
            this.autoClose.Visible = false;
            this.autoClose.CheckedChanged += new System.EventHandler(this.autoClose_CheckedChanged);
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel4.Location = new System.Drawing.Point(629, 101);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(383, 30);
            this.metroLabel4.TabIndex = 11;
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComBoxBaud
            // 
            this.ComBoxBaud.FormattingEnabled = true;
            this.ComBoxBaud.ItemHeight = 24;
            this.ComBoxBaud.Items.AddRange(new object[] {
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
            this.ComBoxBaud.Location = new System.Drawing.Point(246, 255);
            this.ComBoxBaud.Name = "ComBoxBaud";
            this.ComBoxBaud.Size = new System.Drawing.Size(309, 30);
            this.ComBoxBaud.TabIndex = 10;
            this.ComBoxBaud.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel3.Location = new System.Drawing.Point(42, 253);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(172, 35);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "请选择波特率：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroButton1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1024, 52);
            this.metroPanel2.TabIndex = 8;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroButton1
            // 
            this.metroButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(910, 9);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(102, 33);
            this.metroButton1.TabIndex = 5;
            this.metroButton1.Tag = " ";
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // ComBoxCom
            // 
            this.ComBoxCom.FormattingEnabled = true;
            this.ComBoxCom.ItemHeight = 24;
            this.ComBoxCom.Location = new System.Drawing.Point(246, 185);
            this.ComBoxCom.Name = "ComBoxCom";
            this.ComBoxCom.Size = new System.Drawing.Size(309, 30);
            this.ComBoxCom.TabIndex = 5;
            this.ComBoxCom.UseSelectable = true;
            // 
            // ComBoxType
            // 
            this.ComBoxType.FormattingEnabled = true;
            this.ComBoxType.ItemHeight = 24;
            this.ComBoxType.Items.AddRange(new object[] {
            "无电子秤",
            "迪宝 G310-15KG",
            "大华 ACS-15-模式1",
            "大华 ACS-15-模式2",
            "大华ACS-30Ab应答式",
            "顶尖-PBX",
            "龙飞电子秤",
            "麟攞称",
            "建宇秤"});
            this.ComBoxType.Location = new System.Drawing.Point(246, 101);
            this.ComBoxType.Name = "ComBoxType";
            this.ComBoxType.Size = new System.Drawing.Size(309, 30);
            this.ComBoxType.TabIndex = 4;
            this.ComBoxType.UseSelectable = true;
            this.ComBoxType.SelectedIndexChanged += new System.EventHandler(this.ComBoxType_SelectedIndexChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(42, 180);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(194, 35);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "请选择电子秤端口：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.Location = new System.Drawing.Point(42, 96);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(194, 35);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "请选择电子秤类型：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // ElectronicWeigherConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ElectronicWeigherConfig";
            this.Text = "CustomerDisplay";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.autoweight_panel.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroComboBox ComBoxCom;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroComboBox ComBoxBaud;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroCheckBox autoClose;
        private MetroFramework.Controls.MetroComboBox ComBoxType;
        private System.Windows.Forms.Panel autoweight_panel;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox autoweight_ComboBox;
        private MetroFramework.Controls.MetroCheckBox cattyToKilogramCheckBox;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private System.Windows.Forms.Label label1;
    }
}
