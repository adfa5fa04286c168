namespace belbebex.wpos.App.Components.PosInventory.View
{
    partial class InventoryNum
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
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.txtnum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.goodsName = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 231);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(402, 290);
            this.keyCodeSaleNewView1.TabIndex = 2;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // txtnum
            // 
            this.txtnum.BackColor = System.Drawing.Color.White;
            this.txtnum.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtnum.IsNumonly = true;
            this.txtnum.IsShowBorder = true;
            this.txtnum.Lines = new string[0];
            this.txtnum.Location = new System.Drawing.Point(100, 124);
            this.txtnum.MaxLength = 32767;
            this.txtnum.Name = "txtnum";
            this.txtnum.PasswordChar = '\0';
            this.txtnum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtnum.SelectedText = "";
            this.txtnum.SelectionLength = 0;
            this.txtnum.SelectionStart = 0;
            this.txtnum.Size = new System.Drawing.Size(297, 40);
            this.txtnum.TabIndex = 3;
            this.txtnum.UseCustomBackColor = true;
            this.txtnum.UseCustomForeColor = true;
            this.txtnum.UseSelectable = true;
            this.txtnum.Enter += new System.EventHandler(this.txtpwd_Enter);
            this.txtnum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtpwd_KeyDown);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.goodsName);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.txtCode);
            this.metroPanel1.Controls.Add(this.txtnum);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPanel1.Size = new System.Drawing.Size(402, 171);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // goodsName
            // 
            this.goodsName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.goodsName.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.goodsName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.goodsName.IsShowBorder = true;
            this.goodsName.Location = new System.Drawing.Point(100, 8);
            this.goodsName.Name = "goodsName";
            this.goodsName.Size = new System.Drawing.Size(297, 40);
            this.goodsName.TabIndex = 5;
            this.goodsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(3, 16);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 9;
            this.metroLabel1.Text = "商品名称：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(0, 131);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "进货数量：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(0, 73);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(82, 24);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "进货价：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtCode.IsNumonly = true;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(100, 66);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(297, 40);
            this.txtCode.TabIndex = 4;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            this.txtCode.Enter += new System.EventHandler(this.txtCode_Enter);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // InventoryNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 541);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.KeyPreview = true;
            this.Name = "InventoryNum";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "采购进货";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGrant_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        public UserDefined.Controls.MetroTextBox txtnum;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        public UserDefined.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel goodsName;
        private MetroFramework.Controls.MetroLabel metroLabel1;
    }
}
