/*
 * Shows a menu of print-setting buttons and opens one maximized settings form per button click.
 * Call SetInit once after constructing the form: it sizes and centers the form, wires the return
 * button and, for users without the needed right, rearranges and hides buttons. Before opening a
 * settings form, each click handler calls CloseOtherSettingForm so that at most one child form
 * opened from here stays open. The five fields are the only link to those child forms, and closing
 * this menu closes them too.
 */
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class FrmPrintConfigNew : Form
    {
        /// <summary>
        /// Each field keeps the latest instance of one settings form so that CloseOtherSettingForm
        /// can close it later; a field stays null until its button is first clicked.
        /// </summary>
        private FrmBillPrintConfig frmLocalPrintConfig;
        private FrmChuDaPrintConfig frmComPrintConfig;
        private FrmTakeFoodPrintConfig frmTakeFoodPrintConfig;
        private FrmPrintParaConfig frmPrintParaConfig;
        private FrmPriceTagPrintConfig frmPriceTagPrintConfig;
        public FrmPrintConfigNew()
        {
            
            InitializeComponent();
            // Hooked here rather than in SetInit so child forms are closed however this form
            // closes, including through ReturnClick.
            this.FormClosing += _FormClosing;
        }

        public void SetInit()
        {
            var rect = new Rectangle();
            rect = Screen.GetBounds(this);
            var wid = rect.Width;
            var he = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            // Centers the 1024x768 form on the screen that holds it: on a 1920x1080 screen, Left =
            // (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156; on a screen smaller than the form
            // the offsets go negative.
            this.Left = (wid - this.Width) / 2;
            this.Top = (he - this.Height) / 2;

            this.posTopView1.toptitle.Text = "打印设置";
            // Each call of SetInit attaches another Click handler, so call it once per instance.
            this.posTopView1.btnReturn.Click += new System.EventHandler(this.ReturnClick);
            this.posTopView1.btnReturn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = global::belbebex.wpos.App.POS.Properties.Resources.结账返回down;
            this.posTopView1.btnReturn.BackgroundImageUp = global::belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            //门店收银员没有厨打和清单的权限
            if (CurrUserLogin.Bussiness != "1" && !CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false)) 
            {
                // A control must be removed before it can be re-added at a new cell; this moves
                // ltpPrintConfig to column 1 and priceTagPrint to column 2 of row 0, right after
                // localPrintConfig, and pushes the two restricted buttons to later cells.
                this.tableLayoutPanel1.Controls.Remove(comPrintConfig);
                this.tableLayoutPanel1.Controls.Remove(webPrintConfig);
                this.tableLayoutPanel1.Controls.Remove(ltpPrintConfig);
                this.tableLayoutPanel1.Controls.Remove(priceTagPrint);
                tableLayoutPanel1.Controls.Add(ltpPrintConfig, 1, 0);
                tableLayoutPanel1.Controls.Add(priceTagPrint, 2, 0);
                tableLayoutPanel1.Controls.Add(comPrintConfig, 3, 0);
                tableLayoutPanel1.Controls.Add(webPrintConfig, 0, 1);
                comPrintConfig.Visible = false;
                webPrintConfig.Visible = false; 
            }
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }

        private void localPrintConfig_Click(object sender, EventArgs e)
        {
            // Every click builds a new FrmBillPrintConfig, so any settings changed in an earlier
            // instance survive only if that form saved them.
            CloseOtherSettingForm();
            frmLocalPrintConfig = new FrmBillPrintConfig();
            frmLocalPrintConfig.SetInit();
            frmLocalPrintConfig.WindowState = FormWindowState.Maximized;
            frmLocalPrintConfig.Show();
            frmLocalPrintConfig.BringToFront();
        }

        private void webPrintConfig_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmTakeFoodPrintConfig = new FrmTakeFoodPrintConfig();
            frmTakeFoodPrintConfig.SetInit();
            frmTakeFoodPrintConfig.WindowState = FormWindowState.Maximized;
            frmTakeFoodPrintConfig.Show();
            frmTakeFoodPrintConfig.BringToFront();
        }

        private void comPrintConfig_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmComPrintConfig = new FrmChuDaPrintConfig();
            frmComPrintConfig.SetInit();
            frmComPrintConfig.WindowState = FormWindowState.Maximized;
            frmComPrintConfig.Show();
            frmComPrintConfig.BringToFront();
        }

        private void ltpPrintConfig_Click(object sender, EventArgs e)
        {
            // Only this handler catches exceptions: a failure while building or showing
            // FrmPrintParaConfig is logged through WXLog.Debug instead of propagating.
            try
            {
                CloseOtherSettingForm();
                frmPrintParaConfig = new FrmPrintParaConfig();
                frmPrintParaConfig.SetInit();
                frmPrintParaConfig.WindowState = FormWindowState.Maximized;
                frmPrintParaConfig.Show();
                frmPrintParaConfig.BringToFront();
            }
            catch(Exception ex)
            {
                WXLog.Debug("展示打印设置界面错误：" + ex);
            }
        }
        private void priceTagPrint_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            // The existing instance is reused only while it is not disposed. CloseOtherSettingForm
            // has just closed any shown instance, and closing a modeless form disposes it, so this
            // path usually creates a new form.
            if (frmPriceTagPrintConfig == null || frmPriceTagPrintConfig.IsDisposed)
            {
                frmPriceTagPrintConfig = new FrmPriceTagPrintConfig();
                frmPriceTagPrintConfig.SetInit();
            }
            frmPriceTagPrintConfig.WindowState = FormWindowState.Maximized;
            frmPriceTagPrintConfig.Show();
            frmPriceTagPrintConfig.BringToFront();
        }

        private void CloseOtherSettingForm()
        {
            // The null check covers a button that was never clicked. The IsDisposed check skips a
            // form the user has already closed, because calling Close on a disposed form would
            // throw.
            if (frmLocalPrintConfig != null && !frmLocalPrintConfig.IsDisposed)
            {
                frmLocalPrintConfig.Close();
            }
            if (frmComPrintConfig != null && !frmComPrintConfig.IsDisposed)
            {
                frmComPrintConfig.Close();
            }
            if(frmTakeFoodPrintConfig != null && !frmTakeFoodPrintConfig.IsDisposed)
            {
                frmTakeFoodPrintConfig.Close();
            }
            if(frmPrintParaConfig != null && !frmPrintParaConfig.IsDisposed)
            {
                frmPrintParaConfig.Close();
            }
            if (frmPriceTagPrintConfig != null && !frmPriceTagPrintConfig.IsDisposed)
            {
                frmPriceTagPrintConfig.Close();
            }
        }
        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the menu takes its open child settings form with it.
            CloseOtherSettingForm();
        }
    }
}
