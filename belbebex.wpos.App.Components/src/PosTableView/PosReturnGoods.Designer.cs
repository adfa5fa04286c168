using belbebex.wpos.App.Components.PosKeyBoard;

namespace belbebex.wpos.App.Components.PosTableView
{
    partial class PosReturnGoods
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
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel6 = new MetroFramework.Controls.MetroPanel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.btnRefundAll = new System.Windows.Forms.Button();
            this.numKeyBoardView1 = new NumKeyBoardView();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.pnldetail = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.metroPanel6.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.pnldetail.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel1.Controls.Add(this.metroPanel6);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 617);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.metroPanel1.Size = new System.Drawing.Size(743, 73);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel6
            // 
            this.metroPanel6.Controls.Add(this.metroButton2);
            this.metroPanel6.Controls.Add(this.metroButton1);
            this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel6.HorizontalScrollbarBarColor = true;
            this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel6.HorizontalScrollbarSize = 10;
            this.metroPanel6.Location = new System.Drawing.Point(0, 1);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new System.Drawing.Size(743, 72);
            this.metroPanel6.TabIndex = 3;
            this.metroPanel6.VerticalScrollbarBarColor = true;
            this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel6.VerticalScrollbarSize = 10;
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(89, 19);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(114, 39);
            this.metroButton2.TabIndex = 4;
            this.metroButton2.Text = "取消";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(491, 19);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(114, 39);
            this.metroButton1.TabIndex = 3;
            this.metroButton1.Text = "确定";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel2.Controls.Add(this.metroPanel5);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(20, 60);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(743, 557);
            this.metroPanel2.TabIndex = 1;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Controls.Add(this.btnRefundAll);
            this.metroPanel5.Controls.Add(this.numKeyBoardView1);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(743, 557);
            this.metroPanel5.TabIndex = 3;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // btnRefundAll
            // 
            this.btnRefundAll.BackColor = System.Drawing.Color.White;
            this.btnRefundAll.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRefundAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnRefundAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnRefundAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefundAll.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefundAll.Location = new System.Drawing.Point(630, 0);
            this.btnRefundAll.Name = "btnRefundAll";
            this.btnRefundAll.Size = new System.Drawing.Size(113, 43);
            this.btnRefundAll.TabIndex = 5;
            this.btnRefundAll.Text = "整单退";
            this.btnRefundAll.UseVisualStyleBackColor = false;
            this.btnRefundAll.Click += new System.EventHandler(this.btnRefundAll_Click);
            this.btnRefundAll.MouseEnter += new System.EventHandler(this.btnRefundAll_MouseEnter);
            this.btnRefundAll.MouseLeave += new System.EventHandler(this.btnRefundAll_MouseLeave);
            // 
            // numKeyBoardView1
            // 
            this.numKeyBoardView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numKeyBoardView1.BackColor = System.Drawing.Color.Transparent;
            this.numKeyBoardView1.Location = new System.Drawing.Point(439, 145);
            this.numKeyBoardView1.Name = "numKeyBoardView1";
            this.numKeyBoardView1.Size = new System.Drawing.Size(294, 246);
            this.numKeyBoardView1.TabIndex = 2;
            this.numKeyBoardView1.Btn0Click += new System.Action<object>(this.numKeyBoardView1_Btn0Click);
            this.numKeyBoardView1.btnClearClick += new System.Action<object>(this.numKeyBoardView1_btnClearClick);
            this.numKeyBoardView1.btnCaptureChanged += new System.Action<object>(this.numKeyBoardView1_btnCaptureChanged);
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.White;
            this.metroPanel3.Controls.Add(this.pnldetail);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(20, 60);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.metroPanel3.Size = new System.Drawing.Size(433, 557);
            this.metroPanel3.TabIndex = 2;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.UseStyleColors = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // pnldetail
            // 
            this.pnldetail.AutoScroll = true;
            this.pnldetail.Controls.Add(this.metroPanel4);
            this.pnldetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnldetail.HorizontalScrollbar = true;
            this.pnldetail.HorizontalScrollbarBarColor = false;
            this.pnldetail.HorizontalScrollbarHighlightOnWheel = false;
            this.pnldetail.HorizontalScrollbarSize = 10;
            this.pnldetail.Location = new System.Drawing.Point(0, 0);
            this.pnldetail.Name = "pnldetail";
            this.pnldetail.Size = new System.Drawing.Size(432, 557);
            this.pnldetail.TabIndex = 2;
            this.pnldetail.UseCustomForeColor = true;
            this.pnldetail.VerticalScrollbar = true;
            this.pnldetail.VerticalScrollbarBarColor = true;
            this.pnldetail.VerticalScrollbarHighlightOnWheel = false;
            this.pnldetail.VerticalScrollbarSize = 20;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.metroLabel3);
            this.metroPanel4.Controls.Add(this.metroLabel2);
            this.metroPanel4.Controls.Add(this.metroLabel1);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(432, 32);
            this.metroPanel4.TabIndex = 2;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(127, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(167, 32);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "点餐数量";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(294, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(138, 32);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "退商品数";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(0, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(162, 32);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "商品名称";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PosReturnGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 710);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.metroPanel1);
            this.KeyPreview = true;
            this.Name = "PosReturnGoods";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "退货";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosReturnGoods_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel6.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.pnldetail.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroPanel pnldetail;
        private MetroFramework.Controls.MetroPanel metroPanel6;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton metroButton2;
        private NumKeyBoardView numKeyBoardView1;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private System.Windows.Forms.Button btnRefundAll;
    }
}
