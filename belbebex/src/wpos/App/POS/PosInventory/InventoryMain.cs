/*
 * Serves as the inventory menu panel: each button click opens a modal form for purchases, purchase
 * returns, stock counts, stock and report queries or device settings. Before opening anything, the
 * handlers call ShowWebStatus, which passes straight through while the shared login state reports
 * a cloud connection and otherwise asks the user whether to continue. Document-entry buttons share
 * one form, FrmPurChase, and pick its mode with the integer passed to SetInit. Report buttons
 * likewise share PosInventoryReport with a mode number. Only an OK result from the entry form
 * leads to the upload-success message.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig;

namespace belbebex.wpos.App.POS.PosInventory
{
    public partial class InventoryMain : UserControl
    {

        public InventoryMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens FrmPurChase in mode 0, the purchase order per the inline comment. Mode 1 is used
        /// for purchase returns and mode 2 for stock counts, so this number selects which document
        /// the form edits.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                var frm = new FrmPurChase();//采购单
                frm.SetInit(0);
                // The form is shown modally, so this handler waits until it closes. Any result
                // other than OK, such as a cancel, skips the success message.
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string tmpMsg = "上传成功！";
                    var dia = new Components.PosTrade.View.FrmConfirmDialog();
                    dia.SetInit(tmpMsg, false);
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 库存流水表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroTile7_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                PosInventoryReport posInventoryReport = new PosInventoryReport();
                // Mode 3 of PosInventoryReport serves the stock ledger button. Buttons 10, 12 and
                // 6 open the same form with modes 0, 1 and 2.
                posInventoryReport.SetInit(3);
                posInventoryReport.ShowDialog();
                if (posInventoryReport != null)
                {
                    // The report form is disposed here because a form closed after ShowDialog is
                    // hidden, not released, until Dispose is called.
                    posInventoryReport.Dispose();
                    posInventoryReport = null;
                }
            }

        }

        private void metroButton3_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                // Stock lookup uses its own paged query form rather than PosInventoryReport, and
                // its SetInit takes no mode.
                PosInventoryQueryStorePager posInventoryQueryStore = new PosInventoryQueryStorePager();
                posInventoryQueryStore.SetInit();
                posInventoryQueryStore.ShowDialog();
                if (posInventoryQueryStore != null)
                {
                    posInventoryQueryStore.Dispose();
                    posInventoryQueryStore = null;
                }
            }
        }

        private void metroButton4_Click(object sender, EventArgs e)
        {
        }


        private void metroButton6_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                PosInventoryReport posInventoryReport = new PosInventoryReport();
                posInventoryReport.SetInit(2);
                posInventoryReport.ShowDialog();
                if (posInventoryReport != null)
                {
                    posInventoryReport.Dispose();
                    posInventoryReport = null;
                }
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                var frm = new FrmPurChase();//盘点单
                frm.SetInit(2);
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string tmpMsg = "上传成功！";
                    var dia = new Components.PosTrade.View.FrmConfirmDialog();
                    dia.SetInit(tmpMsg, false);
                    dia.ShowDialog();
                }
            }
        }

        private void metroButton8_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                HardWareConfigMain nw = new HardWareConfigMain();
                nw.SetInit();
                nw.ShowDialog();
            }
        }

        private void metroButton7_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                FrmOtherConfig otherconfig = new FrmOtherConfig();
                otherconfig.setpostion();
                // The dialog result picks which keyboard to show: OK opens the screen keyboard
                // panel and Yes opens the touch keyboard panel. Any other result opens neither.
                var res = otherconfig.ShowDialog();
                if (res == DialogResult.OK)
                {
                    KeyBoard.ScreenKeyBoard.ShowInputPanel();
                }
                else if (res == DialogResult.Yes)
                {
                    KeyBoard.TouchKeyBoard.ShowInputPanel();
                }
            }
        }

        private void metroButton9_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                FrmAboutCongfig frmAboutCongfig = new FrmAboutCongfig();
                frmAboutCongfig.SetInit();
                frmAboutCongfig.ShowDialog();
            }
        }

        private void metroButton10_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                PosInventoryReport posInventoryReport = new PosInventoryReport();
                // Mode 0 serves the purchase query button, matching entry mode 0 of FrmPurChase
                // for purchases.
                posInventoryReport.SetInit(0);
                posInventoryReport.ShowDialog();
                if (posInventoryReport != null)
                {
                    posInventoryReport.Dispose();
                    posInventoryReport = null;
                }
            }
        }

        private void metroButton11_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                var frm = new FrmPurChase();//采购退货单
                frm.SetInit(1);
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string tmpMsg = "上传成功！";
                    var dia = new Components.PosTrade.View.FrmConfirmDialog();
                    dia.SetInit(tmpMsg, false);
                    dia.ShowDialog();
                }
            }
        }

        private void metroButton12_Click(object sender, EventArgs e)
        {
            if (ShowWebStatus())
            {
                PosInventoryReport posInventoryReport = new PosInventoryReport();
                // Mode 1 serves the purchase return query button, matching entry mode 1 of
                // FrmPurChase for returns.
                posInventoryReport.SetInit(1);
                posInventoryReport.ShowDialog();
                if (posInventoryReport != null)
                {
                    posInventoryReport.Dispose();
                    posInventoryReport = null;
                }
            }
        }

        /// <summary>
        /// 网路是否链接
        /// </summary>
        /// <returns></returns>
        private bool ShowWebStatus()
        {
            // The flag is read from the shared login state at click time, so it reflects whatever
            // last set IsYunConnect. While it is true, no prompt appears and the caller proceeds.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string tmpMsg = "当前服务器链接中断，操作可能无法正常进行，数据也无法正常显示，是否继续？";
                var dia = new Components.PosTrade.View.FrmConfirmDialog();
                dia.SetInit(tmpMsg, "是", "否");
                var result = dia.ShowDialog();
                // Only an OK result lets the calling handler continue. Any other result returns
                // false, and the handler then opens nothing.
                if (result == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

    }
}
