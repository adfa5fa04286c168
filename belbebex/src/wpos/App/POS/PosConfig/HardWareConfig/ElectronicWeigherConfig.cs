/*
 * Lets the user set up a directly connected scale: its type, serial port, baud rate, auto-close of
 * the weighing window, the kilogram-to-catty switch and the weight-taking mode. setpostion must be
 * called after the constructor, because it creates the PosConfigBC, fills the port list and loads
 * the current values from CurrUserLogin.CurrReadAllOpt.PosOptPrm. The type combo box's handler
 * shows, hides and moves controls to suit the chosen scale. The save button writes the choices
 * back into the same PosOptPrm object, persists them through SaveBalance and closes the form.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosConfig;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public partial class ElectronicWeigherConfig : Form
    {
        /// <summary>
        /// Created only in setpostion; the save handler relies on it being set.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Lets the first type change, usually raised while setpostion loads the saved type, leave
        /// autoClose as it is; every later change checks it.
        /// </summary>
        private bool _idFirst = true;
       public ElectronicWeigherConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the form to 1024x768 and centres it on its screen. For example, a 1920x1080 screen
        /// gives Left (1920-1024)/2 = 448 and Top (1080-768)/2 = 156.
        /// </summary>
        public void setpostion()
        {
            var rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            this.Left = (width - this.Width) / 2;
            this.Top = (height - this.Height) / 2;
            _posConfigBc = new PosConfigBC();
            posTopView1.toptitle.Text = "直连秤设置";
            posTopView1.btnReturn.BackgroundImage = belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageUp = belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = belbebex.wpos.App.POS.Properties.Resources.结账返回down;
            posTopView1.btnReturn.Click += ReturnClick;
            // The port list is read once, when this method runs.
            var serialPorts = System.IO.Ports.SerialPort.GetPortNames();
            ComBoxCom.DataSource = serialPorts;
            // With no scale enabled, the saved port, baud and flags are not loaded, so the
            // controls keep their designer defaults.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                // Setting SelectedItem raises ComBoxType_SelectedIndexChanged when the index
                // changes, which also adjusts layout and visibility.
                ComBoxType.SelectedItem = "无电子秤";
                ComBoxCom.Visible = false;
                ComBoxBaud.Visible = false;
                metroLabel2.Visible = false;
                metroLabel3.Visible = false;
            }
            else
            {
                ComBoxType.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType;
                ComBoxCom.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort;
                ComBoxBaud.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud;
                // Stored as an int flag, where any non-zero value means checked.
                autoClose.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 0 ? false : true;
                cattyToKilogramCheckBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty;
            }

            // Overrides the visibility the type handler set during loading, based on the saved
            // settings rather than the current selection.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤")
            {
                autoClose.Visible = true;
               metroPanel3.Visible = true;
            }
            else
            {
                autoClose.Visible = false;
                metroPanel3.Visible = false;
            }

            // Index 1 is continuous weight-taking and index 0 is the older automatic mode; the
            // save handler maps them back the same way.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
            {
                autoweight_ComboBox.SelectedIndex = 1;
            }
            else
            {
                autoweight_ComboBox.SelectedIndex = 0;
            }
        }
        
        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>保存</summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // A missing selection blocks saving only when the type is not the no-scale entry.
            if (ComBoxCom.SelectedItem == null || ComBoxType.SelectedItem == null ||
                ComBoxBaud.SelectedItem == null)
            {
                if (ComBoxType.SelectedItem != "无电子秤")
                {
                    string strRessage = "请选择电子秤类型";
                    var dlg = new FrmConfirmDialog();
                    dlg.SetInit(strRessage, false);
                    dlg.ShowDialog();
                    return;
                }

            }
            // Switching is refused while the current sale has product rows past index 0.
            if (CurrUserLogin.CurrRetailListProdView != null && CurrUserLogin.CurrRetailListProdView.RowIndex > 0)
            {//如果已有商品则不允许切换称重设置
                string strRessage = "尚有商品未结算，不允许切换称重方式！";
                var dlg = new FrmConfirmDialog();
                dlg.SetInit(strRessage, false);
                dlg.ShowDialog();
                return;
            }
            // Saved whatever scale type is chosen.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = autoweight_ComboBox.SelectedIndex > 0 ? true : false;
            // With no scale, only Balance and BalanceType change; the stored port, baud,
            // auto-close and catty values are kept.
            if (ComBoxType.SelectedItem == "无电子秤")
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = false;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = ComBoxType.SelectedItem.ToString();
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = ComBoxType.SelectedItem.ToString();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort = ComBoxCom.SelectedItem.ToString();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud = ComBoxBaud.SelectedItem.ToString();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose = autoClose.Checked?1:0;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty = cattyToKilogramCheckBox.Checked;
            }
            _posConfigBc.SaveBalance();
            this.Close();
        }

        /// <summary>
        /// 选择项改变
        /// </summary>
        private void ComBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type list offers either no scale, one scale needing a port and baud (with 9600
            // suggested for most models), or the 龙飞 model with a fixed port and baud.
            if (ComBoxType.SelectedItem != null)
            {
                if (ComBoxType.SelectedItem == "无电子秤")
                {
                    ComBoxCom.Visible = false;
                    ComBoxBaud.Visible = false;
                    metroLabel2.Visible = false;
                    metroLabel3.Visible = false;
                    metroLabel4.Visible = false;
                    autoClose.Visible = false;
                    metroPanel3.Visible = false;
                    // Moves the weight-mode panel up into the freed port row at Y 180.
                    autoweight_panel.Location = new Point(autoweight_panel.Location.X, metroLabel2.Location.Y);
                }
                else
                {
                    ComBoxCom.Visible = true;
                    ComBoxBaud.Visible = true;
                    metroLabel2.Visible = true;
                    metroLabel3.Visible = true;
                    autoClose.Visible = true;
                    metroPanel3.Visible = true;
                    metroLabel4.Visible = true;
                    // Puts autoClose in the baud row and the catty panel 34 px below it. With the
                    // baud box at Y 255 this gives the panel Y 289.
                    autoClose.Location = new Point(autoClose.Location.X, ComBoxBaud.Location.Y);
                    metroPanel3.Location = new Point(metroPanel3.Location.X, autoClose.Location.Y+34);
                    // Resets the checkbox to the saved value on each type change, discarding
                    // unsaved edits.
                    cattyToKilogramCheckBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty;
                    if (ComBoxType.SelectedItem == "迪宝 G310-15KG" || ComBoxType.SelectedItem == "大华 ACS-15-模式1" ||
                    ComBoxType.SelectedItem == "大华 ACS-15-模式2" || ComBoxType.SelectedItem == "大华ACS-30Ab应答式" ||
                    ComBoxType.SelectedItem == "顶尖-PBX" || ComBoxType.SelectedItem == "麟攞称")
                    {
                        metroLabel4.Text = "推荐波特率：9600";
                        ComBoxBaud.SelectedItem = "9600";
                    }
                    // For this model the port is fixed at COM1 and the baud at 9600, and their
                    // controls are hidden. autoClose moves to Y 101, the catty panel to 135 and
                    // the weight-mode panel to 180.
                    if (ComBoxType.SelectedItem == "龙飞电子秤")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM1";
                        ComBoxCom.Visible = false;
                        ComBoxBaud.Visible = false;
                        metroLabel2.Visible = false;
                        metroLabel3.Visible = false;
                        metroLabel4.Visible = false;
                        autoClose.Location = new Point(autoClose.Location.X, ComBoxType.Location.Y);
                        autoweight_panel.Location = new Point(autoweight_panel.Location.X, metroLabel2.Location.Y);
                        metroPanel3.Location = new Point(metroPanel3.Location.X, autoClose.Location.Y + 34);
                    }else
                    {
                        // Puts the weight-mode panel back at its designer position for models that
                        // show the port and baud rows.
                        autoweight_panel.Location = new Point(autoweight_panel.Location.X, 308);
                    }

                }
            }
            if(!_idFirst)
           { 
                // Each type change after the first turns auto-close on. If continuous
                // weight-taking is selected, autoClose_CheckedChanged clears it again.
                autoClose.Checked = true;
           }
            _idFirst = false;
           
        }

        /// <summary>
        /// Continuous weight-taking and auto-close are kept exclusive by this handler and the next
        /// one.
        /// </summary>
        private void autoweight_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(autoweight_ComboBox.SelectedItem=="连续取重")
            {
                autoClose.Checked = false;
            }
        }

        private void autoClose_CheckedChanged(object sender, EventArgs e)
        {
            // Reverts any attempt to check auto-close while continuous mode is selected. Setting
            // it to false again does not raise the event again, so this does not loop.
            if (autoweight_ComboBox.SelectedItem == "连续取重")
            {
                autoClose.Checked = false;
            }
        }
    }
}
