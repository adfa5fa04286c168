namespace belbebex.wpos.App.POS.PosBill
{
	partial class FrmBillDetail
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
			this.metroButton1 = new MetroFramework.Controls.MetroButton();
			this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
			this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
			this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
			this.IsRefund = new MetroFramework.Controls.MetroLabel();
			this.labReturn = new MetroFramework.Controls.MetroLabel();
			this.labAutoDcs = new MetroFramework.Controls.MetroLabel();
			this.labGive = new MetroFramework.Controls.MetroLabel();
			this.labDcs = new MetroFramework.Controls.MetroLabel();
			this.labPayTime = new MetroFramework.Controls.MetroLabel();
			this.labSaleMode = new MetroFramework.Controls.MetroLabel();
			this.labNo = new MetroFramework.Controls.MetroLabel();
			this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
			this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
			this.pnldetail = new MetroFramework.Controls.MetroPanel();
			this.metroPanel1.SuspendLayout();
			this.metroPanel6.SuspendLayout();
			this.metroPanel2.SuspendLayout();
			this.metroPanel5.SuspendLayout();
			this.metroPanel3.SuspendLayout();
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
			this.metroPanel1.Location = new System.Drawing.Point(20, 611);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.metroPanel1.Size = new System.Drawing.Size(649, 79);
			this.metroPanel1.TabIndex = 0;
			this.metroPanel1.UseCustomBackColor = true;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			// 
			// metroPanel6
			// 
			this.metroPanel6.Controls.Add(this.metroButton1);
			this.metroPanel6.Controls.Add(this.metroLabel1);
			this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroPanel6.HorizontalScrollbarBarColor = true;
			this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel6.HorizontalScrollbarSize = 10;
			this.metroPanel6.Location = new System.Drawing.Point(0, 1);
			this.metroPanel6.Name = "metroPanel6";
			this.metroPanel6.Size = new System.Drawing.Size(649, 78);
			this.metroPanel6.TabIndex = 3;
			this.metroPanel6.VerticalScrollbarBarColor = true;
			this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel6.VerticalScrollbarSize = 10;
			// 
			// metroButton1
			// 
			this.metroButton1.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
			this.metroButton1.BackgroundImageDown = null;
			this.metroButton1.BackgroundImageUp = null;
			this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.metroButton1.ForeColor = System.Drawing.Color.White;
			this.metroButton1.IsChecked = false;
			this.metroButton1.Location = new System.Drawing.Point(519, 19);
			this.metroButton1.Name = "metroButton1";
			this.metroButton1.Size = new System.Drawing.Size(114, 39);
			this.metroButton1.TabIndex = 3;
			this.metroButton1.Text = "确定";
			this.metroButton1.UseCustomBackColor = true;
			this.metroButton1.UseCustomForeColor = true;
			this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
			// 
			// metroLabel1
			// 
			this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
			this.metroLabel1.Location = new System.Drawing.Point(0, 0);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(423, 78);
			this.metroLabel1.TabIndex = 2;
			this.metroLabel1.Text = "实收额：999.99";
			this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.metroLabel1.UseCustomForeColor = true;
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
			this.metroPanel2.Size = new System.Drawing.Size(649, 551);
			this.metroPanel2.TabIndex = 1;
			this.metroPanel2.UseCustomBackColor = true;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			// 
			// metroPanel5
			// 
			this.metroPanel5.Controls.Add(this.IsRefund);
			this.metroPanel5.Controls.Add(this.labReturn);
			this.metroPanel5.Controls.Add(this.labAutoDcs);
			this.metroPanel5.Controls.Add(this.labGive);
			this.metroPanel5.Controls.Add(this.labDcs);
			this.metroPanel5.Controls.Add(this.labPayTime);
			this.metroPanel5.Controls.Add(this.labSaleMode);
			this.metroPanel5.Controls.Add(this.labNo);
			this.metroPanel5.Controls.Add(this.metroLabel9);
			this.metroPanel5.Controls.Add(this.metroLabel8);
			this.metroPanel5.Controls.Add(this.metroLabel7);
			this.metroPanel5.Controls.Add(this.metroLabel6);
			this.metroPanel5.Controls.Add(this.metroLabel5);
			this.metroPanel5.Controls.Add(this.metroLabel4);
			this.metroPanel5.Controls.Add(this.metroLabel3);
			this.metroPanel5.Controls.Add(this.metroLabel2);
			this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroPanel5.HorizontalScrollbarBarColor = true;
			this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel5.HorizontalScrollbarSize = 10;
			this.metroPanel5.Location = new System.Drawing.Point(0, 0);
			this.metroPanel5.Name = "metroPanel5";
			this.metroPanel5.Size = new System.Drawing.Size(649, 551);
			this.metroPanel5.TabIndex = 3;
			this.metroPanel5.VerticalScrollbarBarColor = true;
			this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel5.VerticalScrollbarSize = 10;
			// 
			// IsRefund
			// 
			this.IsRefund.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.IsRefund.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.IsRefund.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.IsRefund.ForeColor = System.Drawing.Color.Gray;
			this.IsRefund.Location = new System.Drawing.Point(417, 488);
			this.IsRefund.Name = "IsRefund";
			this.IsRefund.Size = new System.Drawing.Size(216, 27);
			this.IsRefund.TabIndex = 17;
			this.IsRefund.Text = "单号";
			this.IsRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.IsRefund.UseCustomForeColor = true;
			// 
			// labReturn
			// 
			this.labReturn.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labReturn.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labReturn.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labReturn.ForeColor = System.Drawing.Color.Gray;
			this.labReturn.Location = new System.Drawing.Point(417, 427);
			this.labReturn.Name = "labReturn";
			this.labReturn.Size = new System.Drawing.Size(216, 27);
			this.labReturn.TabIndex = 16;
			this.labReturn.Text = "单号";
			this.labReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labReturn.UseCustomForeColor = true;
			// 
			// labAutoDcs
			// 
			this.labAutoDcs.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labAutoDcs.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labAutoDcs.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labAutoDcs.ForeColor = System.Drawing.Color.Gray;
			this.labAutoDcs.Location = new System.Drawing.Point(417, 360);
			this.labAutoDcs.Name = "labAutoDcs";
			this.labAutoDcs.Size = new System.Drawing.Size(216, 27);
			this.labAutoDcs.TabIndex = 15;
			this.labAutoDcs.Text = "单号";
			this.labAutoDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labAutoDcs.UseCustomForeColor = true;
			// 
			// labGive
			// 
			this.labGive.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labGive.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labGive.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labGive.ForeColor = System.Drawing.Color.Gray;
			this.labGive.Location = new System.Drawing.Point(417, 293);
			this.labGive.Name = "labGive";
			this.labGive.Size = new System.Drawing.Size(216, 27);
			this.labGive.TabIndex = 14;
			this.labGive.Text = "单号";
			this.labGive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labGive.UseCustomForeColor = true;
			// 
			// labDcs
			// 
			this.labDcs.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labDcs.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labDcs.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labDcs.ForeColor = System.Drawing.Color.Gray;
			this.labDcs.Location = new System.Drawing.Point(417, 226);
			this.labDcs.Name = "labDcs";
			this.labDcs.Size = new System.Drawing.Size(216, 27);
			this.labDcs.TabIndex = 13;
			this.labDcs.Text = "单号";
			this.labDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labDcs.UseCustomForeColor = true;
			// 
			// labPayTime
			// 
			this.labPayTime.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labPayTime.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labPayTime.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labPayTime.ForeColor = System.Drawing.Color.Gray;
			this.labPayTime.Location = new System.Drawing.Point(417, 159);
			this.labPayTime.Name = "labPayTime";
			this.labPayTime.Size = new System.Drawing.Size(216, 27);
			this.labPayTime.TabIndex = 12;
			this.labPayTime.Text = "单号";
			this.labPayTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labPayTime.UseCustomForeColor = true;
			// 
			// labSaleMode
			// 
			this.labSaleMode.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labSaleMode.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labSaleMode.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labSaleMode.ForeColor = System.Drawing.Color.Gray;
			this.labSaleMode.Location = new System.Drawing.Point(417, 92);
			this.labSaleMode.Name = "labSaleMode";
			this.labSaleMode.Size = new System.Drawing.Size(216, 27);
			this.labSaleMode.TabIndex = 11;
			this.labSaleMode.Text = "单号";
			this.labSaleMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labSaleMode.UseCustomForeColor = true;
			// 
			// labNo
			// 
			this.labNo.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.labNo.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.labNo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.labNo.ForeColor = System.Drawing.Color.Gray;
			this.labNo.Location = new System.Drawing.Point(417, 25);
			this.labNo.Name = "labNo";
			this.labNo.Size = new System.Drawing.Size(216, 27);
			this.labNo.TabIndex = 10;
			this.labNo.Text = "单号";
			this.labNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labNo.UseCustomForeColor = true;
			// 
			// metroLabel9
			// 
			this.metroLabel9.AutoSize = true;
			this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel9.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel9.Location = new System.Drawing.Point(269, 488);
			this.metroLabel9.Name = "metroLabel9";
			this.metroLabel9.Size = new System.Drawing.Size(112, 27);
			this.metroLabel9.TabIndex = 9;
			this.metroLabel9.Text = "是否是退单";
			this.metroLabel9.UseCustomForeColor = true;
			// 
			// metroLabel8
			// 
			this.metroLabel8.AutoSize = true;
			this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel8.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel8.Location = new System.Drawing.Point(269, 427);
			this.metroLabel8.Name = "metroLabel8";
			this.metroLabel8.Size = new System.Drawing.Size(72, 27);
			this.metroLabel8.TabIndex = 8;
			this.metroLabel8.Text = "找零额";
			this.metroLabel8.UseCustomForeColor = true;
			// 
			// metroLabel7
			// 
			this.metroLabel7.AutoSize = true;
			this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel7.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel7.Location = new System.Drawing.Point(269, 360);
			this.metroLabel7.Name = "metroLabel7";
			this.metroLabel7.Size = new System.Drawing.Size(72, 27);
			this.metroLabel7.TabIndex = 7;
			this.metroLabel7.Text = "抹零额";
			this.metroLabel7.UseCustomForeColor = true;
			// 
			// metroLabel6
			// 
			this.metroLabel6.AutoSize = true;
			this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel6.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel6.Location = new System.Drawing.Point(269, 293);
			this.metroLabel6.Name = "metroLabel6";
			this.metroLabel6.Size = new System.Drawing.Size(72, 27);
			this.metroLabel6.TabIndex = 6;
			this.metroLabel6.Text = "赠送额";
			this.metroLabel6.UseCustomForeColor = true;
			// 
			// metroLabel5
			// 
			this.metroLabel5.AutoSize = true;
			this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel5.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel5.Location = new System.Drawing.Point(269, 226);
			this.metroLabel5.Name = "metroLabel5";
			this.metroLabel5.Size = new System.Drawing.Size(72, 27);
			this.metroLabel5.TabIndex = 5;
			this.metroLabel5.Text = "折扣额";
			this.metroLabel5.UseCustomForeColor = true;
			// 
			// metroLabel4
			// 
			this.metroLabel4.AutoSize = true;
			this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel4.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel4.Location = new System.Drawing.Point(269, 92);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new System.Drawing.Size(92, 27);
			this.metroLabel4.TabIndex = 4;
			this.metroLabel4.Text = "销售方式";
			this.metroLabel4.UseCustomForeColor = true;
			// 
			// metroLabel3
			// 
			this.metroLabel3.AutoSize = true;
			this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel3.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel3.Location = new System.Drawing.Point(269, 159);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new System.Drawing.Size(92, 27);
			this.metroLabel3.TabIndex = 3;
			this.metroLabel3.Text = "结账时间";
			this.metroLabel3.UseCustomForeColor = true;
			// 
			// metroLabel2
			// 
			this.metroLabel2.AutoSize = true;
			this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Medium;
			this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroLabel2.ForeColor = System.Drawing.Color.Gray;
			this.metroLabel2.Location = new System.Drawing.Point(269, 25);
			this.metroLabel2.Name = "metroLabel2";
			this.metroLabel2.Size = new System.Drawing.Size(52, 27);
			this.metroLabel2.TabIndex = 2;
			this.metroLabel2.Text = "单号";
			this.metroLabel2.UseCustomForeColor = true;
			// 
			// metroPanel3
			// 
			this.metroPanel3.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
			this.metroPanel3.Controls.Add(this.pnldetail);
			this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.metroPanel3.HorizontalScrollbarBarColor = true;
			this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel3.HorizontalScrollbarSize = 10;
			this.metroPanel3.Location = new System.Drawing.Point(20, 60);
			this.metroPanel3.Name = "metroPanel3";
			this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.metroPanel3.Size = new System.Drawing.Size(258, 551);
			this.metroPanel3.TabIndex = 2;
			this.metroPanel3.UseCustomBackColor = true;
			this.metroPanel3.VerticalScrollbarBarColor = true;
			this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel3.VerticalScrollbarSize = 10;
			// 
			// pnldetail
			// 
			this.pnldetail.AutoScroll = true;
			this.pnldetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnldetail.HorizontalScrollbar = true;
			this.pnldetail.HorizontalScrollbarBarColor = true;
			this.pnldetail.HorizontalScrollbarHighlightOnWheel = false;
			this.pnldetail.HorizontalScrollbarSize = 10;
			this.pnldetail.Location = new System.Drawing.Point(0, 0);
			this.pnldetail.Name = "pnldetail";
			this.pnldetail.Size = new System.Drawing.Size(257, 551);
			this.pnldetail.TabIndex = 2;
			this.pnldetail.VerticalScrollbar = true;
			this.pnldetail.VerticalScrollbarBarColor = true;
			this.pnldetail.VerticalScrollbarHighlightOnWheel = false;
			this.pnldetail.VerticalScrollbarSize = 10;
			// 
			// FrmBillDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 710);
			this.ControlBox = false;
			this.Controls.Add(this.metroPanel3);
			this.Controls.Add(this.metroPanel2);
			this.Controls.Add(this.metroPanel1);
			this.KeyPreview = true;
			this.Name = "FrmBillDetail";
			this.Style = MetroFramework.MetroColorStyle.Orange;
			this.Text = "账单详情";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBillDetail_KeyDown);
			this.metroPanel1.ResumeLayout(false);
			this.metroPanel6.ResumeLayout(false);
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel5.ResumeLayout(false);
			this.metroPanel5.PerformLayout();
			this.metroPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private MetroFramework.Controls.MetroPanel metroPanel1;
		private MetroFramework.Controls.MetroPanel metroPanel2;
		private MetroFramework.Controls.MetroPanel metroPanel3;
		private MetroFramework.Controls.MetroPanel pnldetail;
		private MetroFramework.Controls.MetroPanel metroPanel6;
		private MetroFramework.Controls.MetroLabel metroLabel1;
		private MetroFramework.Controls.MetroPanel metroPanel5;
		private MetroFramework.Controls.MetroLabel metroLabel2;
		private MetroFramework.Controls.MetroLabel metroLabel9;
		private MetroFramework.Controls.MetroLabel metroLabel8;
		private MetroFramework.Controls.MetroLabel metroLabel7;
		private MetroFramework.Controls.MetroLabel metroLabel6;
		private MetroFramework.Controls.MetroLabel metroLabel5;
		private MetroFramework.Controls.MetroLabel metroLabel4;
		private MetroFramework.Controls.MetroLabel metroLabel3;
		private MetroFramework.Controls.MetroLabel labNo;
		private MetroFramework.Controls.MetroLabel IsRefund;
		private MetroFramework.Controls.MetroLabel labReturn;
		private MetroFramework.Controls.MetroLabel labAutoDcs;
		private MetroFramework.Controls.MetroLabel labGive;
		private MetroFramework.Controls.MetroLabel labDcs;
		private MetroFramework.Controls.MetroLabel labPayTime;
		private MetroFramework.Controls.MetroLabel labSaleMode;
		private MetroFramework.Controls.MetroButton metroButton1;
	}
}
