namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmMemberPutIn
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleMemberView();
            this.btnQuery = new MetroFramework.Controls.MetroButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnReturn = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(23, 61);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(276, 44);
            this.txtCode.TabIndex = 0;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 111);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(373, 303);
            this.keyCodeSaleNewView1.TabIndex = 1;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnAddClick += new System.Action<object>(this.keyCodeSaleNewView1_btnAddClick);
            this.keyCodeSaleNewView1.btnRechangeClick += new System.Action<object>(this.keyCodeSaleNewView1_btnRechangeClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnConsumerCardClick += new System.Action<object>(this.keyCodeSaleNewView1_btnConsumerCardClick);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnQuery.BackgroundImageDown = null;
            this.btnQuery.BackgroundImageUp = null;
            this.btnQuery.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnQuery.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnQuery.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnQuery.IsChecked = false;
            this.btnQuery.IsShowBottomLine = false;
            this.btnQuery.Location = new System.Drawing.Point(301, 63);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(91, 44);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseCustomBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnReturn.BackgroundImageDown = null;
            this.btnReturn.BackgroundImageUp = null;
            this.btnReturn.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnReturn.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnReturn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnReturn.ForeColor = System.Drawing.Color.Black;
            this.btnReturn.IsChecked = false;
            this.btnReturn.IsShowBottomLine = false;
            this.btnReturn.Location = new System.Drawing.Point(208, 336);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(2);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(90, 76);
            this.btnReturn.TabIndex = 18;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseCustomBackColor = true;
            this.btnReturn.UseCustomForeColor = true;
            this.btnReturn.UseSelectable = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // FrmMemberPutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 434);
            this.ControlBox = false;
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.txtCode);
            this.KeyPreview = true;
            this.Name = "FrmMemberPutIn";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "卡号";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberPutIn_FormClosing);
            this.Load += new System.EventHandler(this.FrmMemberPutInNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberPutIn_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtCode;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleMemberView keyCodeSaleNewView1;
        private MetroFramework.Controls.MetroButton btnQuery;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        public MetroFramework.Controls.MetroButton btnReturn;
    }
}
