/*
 * Turns eight report buttons into report windows: each click handler creates a new FrmReportData,
 * sets its Tag to a string key that names a report, calls SetInit with an empty string, then shows
 * it modally. The shared CurrUserLogin.Bussiness value is checked in two places. When it equals
 * "2", the constructor relabels buttons and two handlers pass different keys.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosReport
{
    public partial class FrmPosReport : UserControl
    {
        public FrmPosReport()
        {

            // InitializeComponent creates the buttons, so the relabelling below must come after it
            // or those fields would still be null.
            InitializeComponent();
            if (CurrUserLogin.Bussiness == "2")
            {
                // The four leading line breaks match the designer labels, which keep the text
                // below the centred background image.
                this.btnchangxiao.Text = "\r\n\r\n\r\n\r\n单品销售报表";
                this.bnzengsong.Text = "\r\n\r\n\r\n\r\n收款员报表";
                this.btntuicai.Text = "\r\n\r\n\r\n\r\n退货统计";
            }
        }

        private void ReturnClick(object sender, EventArgs e)
        {
        }

        private void btnchangxiao_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            // This repeats the constructor's check so the relabelled button opens the report its
            // new label names.
            if (CurrUserLogin.Bussiness == "2")
            {
                frm.Tag = "销售报表";
                
            }
            else
            {
                frm.Tag = "changxiao";
            }
            // Tag is always set before SetInit and ShowDialog, and each click builds a fresh form,
            // so no report state carries over between clicks.
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void btntuicai_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            frm.Tag = "tuicai";
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void bnzengsong_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            if (CurrUserLogin.Bussiness == "2")
            {
                frm.Tag = "收款员报表";
            }
            else
            {
                frm.Tag = "zengsong";
            }

            frm.SetInit("");
            frm.ShowDialog();
        }

        private void btnbanci_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            frm.Tag = "收银员班次统计";
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void metroButton3_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            frm.Tag = "zhifu";
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void chuzhi_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            frm.Tag = "chuzhi";
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void metroBtnCancel_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            frm.Tag = "zhuxiao";
            frm.SetInit("");
            frm.ShowDialog();
        }

        private void metroBtnDayWork_Click(object sender, EventArgs e)
        {
            FrmReportData frm = new FrmReportData();
            // ShowDialog blocks until the report window closes, so only one report opens from this
            // control at a time.
            frm.Tag = "ribanci";
            frm.SetInit("");
            frm.ShowDialog();
        }
    }
}
