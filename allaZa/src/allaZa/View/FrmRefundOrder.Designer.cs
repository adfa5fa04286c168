using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace allaZa.View
{
    partial class FrmRefundOrder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.detailInfoBs = new BindingSource(this.components);
            this.metroLblTitle = new MetroLabel { Text = "退款申请", Location = new Point(14, 12), Size = new Size(290, 30), TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(255, 137, 1) };
            this.metroLblOrderCode = new MetroLabel { Name = "metroLblOrderCode", Location = new Point(14, 48), Size = new Size(180, 24) };
            this.metroLblRefundDate = new MetroLabel { Name = "metroLblRefundDate", Location = new Point(200, 48), Size = new Size(104, 24) };
            this.metroLblOrderStatus = new MetroLabel { Name = "metroLblOrderStatus", Location = new Point(14, 76), Size = new Size(180, 24) };
            this.metroLblServiceDate = new MetroLabel { Name = "metroLblServiceDate", Location = new Point(200, 76), Size = new Size(104, 24) };
            this.metroGridDetailInfos = FrmAbnormalNotice.DetailGrid(this.detailInfoBs, new Point(14, 106), new Size(290, 150));
            this.metroTbRefundReason = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox { Name = "metroTbRefundReason", Location = new Point(14, 262), Size = new Size(290, 50), Multiline = true, ReadOnly = true };
            this.metroBtnReject = new MetroButton { Name = "metroBtnReject", Text = "拒绝", Location = new Point(14, 322), Size = new Size(90, 45) };
            this.metroBtnConnect = new MetroButton { Name = "metroBtnConnect", Text = "联系顾客", Location = new Point(114, 322), Size = new Size(90, 45) };
            this.metroBtnReceive = new MetroButton { Name = "metroBtnReceive", Text = "同意", Location = new Point(214, 322), Size = new Size(90, 45) };
            this.SuspendLayout();
            this.ClientSize = new Size(318, 380);
            this.Controls.AddRange(new Control[] { metroLblTitle, metroLblOrderCode, metroLblRefundDate, metroLblOrderStatus, metroLblServiceDate, metroGridDetailInfos, metroTbRefundReason, metroBtnReject, metroBtnConnect, metroBtnReceive });
            this.BackColor = Color.White;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmRefundOrder";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "退款订单";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private BindingSource detailInfoBs;
        private MetroLabel metroLblTitle;
        private MetroLabel metroLblRefundDate;
        private MetroLabel metroLblOrderCode;
        private MetroLabel metroLblServiceDate;
        private MetroLabel metroLblOrderStatus;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbRefundReason;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridDetailInfos;
        private MetroButton metroBtnReceive;
        private MetroButton metroBtnReject;
        private MetroButton metroBtnConnect;
    }
}
