/*
 * Collects the delivery details for the current sale: phone, customer name, delivery time and
 * address. They are written onto CurrUserLogin.CurrSaleTradeInfo only once all four are non-empty.
 * SetInit prefills the phone from that sale and sets the time to now, and the quick buttons
 * overwrite the time with now plus a fixed offset. OK, by button or Enter, validates the fields
 * and returns DialogResult.OK. Cancel or Escape returns DialogResult.Cancel, so the caller reads
 * the outcome from ShowDialog.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.POS.PosOrder
{
    public partial class FrmTakeOutInfo : MetroForm
    {
        private string _address = "";
        string _inputadd;
        private TradeProdBC _tradeProdBC;
        FormMain _formMain;
        private bool _isFirst;

        public FrmTakeOutInfo(FormMain froMain)
        {
            InitializeComponent();
            _formMain = froMain;
            btnliji.Text = "立即配送";
            metroLabel2.Text = "配送时间";
            // The title depends on the business type: "1" gives one title and any other value
            // gives the other; the second constructor repeats the same choice.
            this.Text = CurrUserLogin.Bussiness == "1" ? "外卖信息录入" : "外送信息录入";
            metroLabel3.Text = "配送地址";
           
        }

        /// <summary>
        /// Passing true relabels the OK button and makes the cancel button clear the sale's phone;
        /// with the default false the form takes details without a FormMain.
        /// </summary>
        public FrmTakeOutInfo(bool isFirst=false)//配送点单开台
        {
            InitializeComponent();
            _isFirst = isFirst;
            if (isFirst)
            {
                btnOk.Text = "去点单";
            }
            this.Text = CurrUserLogin.Bussiness == "1" ? "外卖信息录入" : "外送信息录入";
            btnliji.Text = "立即配送";
            metroLabel2.Text = "配送时间";
            metroLabel3.Text = "配送地址";
        }

        /// <summary>
        /// 设置初始值
        /// </summary>
        public void SetInit()
        {
            // Call this after construction and before showing the form; the time is written in the
            // same format the quick buttons use.
            txttel.Text = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
            txttime.Text = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in the order phone, name, time, address. The first empty field shows
            // a message dialog, takes focus and stops the method, leaving the sale untouched. Text
            // of only spaces passes, since only null or empty is rejected.
            if (string.IsNullOrEmpty(txttel.Text))
            {
                string title = "电话不能为空";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(title, false);
                dialog.ShowDialog();
                txttel.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                string title = "姓名不能为空";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(title, false);
                dialog.ShowDialog();
                txtName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txttime.Text))
            {
                string title = "送餐时间不能为空";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(title, false);
                dialog.ShowDialog();
                txttime.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                string title = "送餐地址不能为空";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(title, false);
                dialog.ShowDialog();
                txtAddress.Focus();
                return;
            }
            CurrUserLogin.CurrSaleTradeInfo.Address = txtAddress.Text;
            CurrUserLogin.CurrSaleTradeInfo.CustName = txtName.Text;
            // The time is stored as typed text, so a hand-edited value reaches TakeAwayTime
            // without being parsed.
            CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime =txttime.Text;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = txttel.Text;

            // On a modal form, setting DialogResult closes it and returns OK from ShowDialog.
            this.DialogResult =DialogResult.OK;
        }

        private void btnliji_Click(object sender, EventArgs e)
        {
            txttime.Text = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnsanshi_Click(object sender, EventArgs e)
        {
            // AddMinutes rolls over midnight, so 23:45 plus 30 minutes gives 00:15 on the next
            // date.
            txttime.Text = CurrentDateTime.Now.AddMinutes(30).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btnliushi_Click(object sender, EventArgs e)
        {
            txttime.Text = CurrentDateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void btntwoHour_Click(object sender, EventArgs e)
        {
            txttime.Text = CurrentDateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void FrmTakeOutInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes with Cancel without the phone reset that the cancel button does when
            // _isFirst is set.
            if (e.KeyCode == Keys.Escape)
            {
               
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation as the OK button; KeyPreview, set in the
                // designer, lets the form see the key before the focused text box does.
                btnOk_Click(this, EventArgs.Empty);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When opened to start a delivery order, cancel clears the phone that the number pad
            // put on the current sale just before; at checkout the sale's phone is kept.
            if (_isFirst)
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }




    
}
