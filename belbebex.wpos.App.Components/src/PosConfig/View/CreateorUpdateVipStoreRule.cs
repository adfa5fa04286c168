/*
 * Dialog for adding or editing a stored-value rule, which is a recharge amount plus a bonus
 * amount. The constructor's sign picks add (0) or edit (1). In edit mode the caller puts a
 * StoreRuleDetail in Tag and then calls SetInit to fill both boxes. Saving checks both fields on
 * the UI thread, calls PosApi on a background thread, and uses Invoke to bring the JSON reply
 * back. The reply then sets DialogResult: OK on success, or No with the server's error text left
 * in Tag for the caller. Esc maps to cancel and Enter maps to save.
 */
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class CreateorUpdateVipStoreRule : MetroForm
    {
        /// <summary>
        /// 0 creates a rule and 1 updates the rule held in _storeRuleDetail; any value other than 0
        /// also takes the update path when saving.
        /// </summary>
        int _sign;//0新增1修改
        /// <summary>
        /// Set only by SetInit in edit mode; its id tells the server which rule to update.
        /// </summary>
        StoreRuleDetail _storeRuleDetail;
        public CreateorUpdateVipStoreRule(int sign)
        {
            InitializeComponent();
            _sign = sign;
            if (sign == 1) { this.Text = "储值规则—修改"; }
        }
       //初始化方法
        public void SetInit()
        {
            if (_sign == 1)//加载修改内容
            {
                // Tag must already hold a StoreRuleDetail before this call; any other object
                // leaves both boxes empty and _storeRuleDetail null.
                _storeRuleDetail = Tag as StoreRuleDetail;
                if (_storeRuleDetail != null)
                {
                    payLimit.Text = _storeRuleDetail.payLimit.ToString();//储存金额
                    presentLimit.Text = _storeRuleDetail.presentLimit.ToString();//赠送金额
                }
            }
        }
       //保存按钮
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Each check shows a message dialog and returns, so nothing is sent until both amounts
            // pass.
            if (string.IsNullOrEmpty(payLimit.Text))
            {
                 string strTip = "请输入储值金额";
                 FrmConfirmDialog dlg = new FrmConfirmDialog();
                 dlg.SetInit(strTip, false);
                 dlg.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(presentLimit.Text))
            {
                string strTip = "请输入赠送金额";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }

            decimal payLimitNum = 0;
            decimal  presentLimitNum=0;
            try
            {
                // Convert.ToInt32 accepts only whole numbers. "12.5" or "abc" throws
                // FormatException and values past int range throw OverflowException; both are
                // caught below.
                payLimitNum = Convert.ToInt32(payLimit.Text);
            }
            catch (Exception)
            {
                string strTip = "请输入正确的储值金额格式";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            // The upper bound is inclusive: 9999 passes and 10000 is rejected.
            if (payLimitNum > 9999)
            {
                string strTip = "储值金额超限！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            try
            {
                presentLimitNum = Convert.ToInt32(presentLimit.Text);
            }
            catch (Exception)
            {
                string strTip = "请输入正确的赠送金额格式";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            if (presentLimitNum > 9999)
            {
                string strTip = "赠送金额超限！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            // Disabling the button blocks a second save while the request runs, and the Enter
            // handler checks Enabled for the same reason.
            metroButton1.Text = "保存中";
            metroButton1.Enabled = false;
            // The blocking web call runs off the UI thread so the dialog stays responsive.
            new Thread(() =>
            {
                string json = "";
                if (_sign == 0)//新增
                {
                    json = PosApi.SaveVipStoreRuleDetail(false, payLimitNum.ToString(), presentLimitNum.ToString());
                }
                else//修改
                {
                    json = PosApi.UpdateVipStoreRuleDetail(_storeRuleDetail.id.ToString(), false, payLimitNum.ToString(), presentLimitNum.ToString());
                }
                // Controls and DialogResult must be touched on the UI thread, hence Invoke.
                this.Invoke(new ThreadStart(() =>
                {
                    metroButton1.Enabled = true;
                    JObject joResult = PosApi.JsonToJobject(json);
                    // A missing result key casts to null and is treated as failure.
                    if ("SUCCESS" == (string)joResult["result"])
                    {
                        // Setting DialogResult on a modal form closes it and hands the value back
                        // to ShowDialog's caller.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        string strerror = (string)joResult["error"];//反馈信息
                        // Tag is reused to pass the error message back to the caller.
                        Tag = strerror;
                        DialogResult = DialogResult.No;
                    }
                }));
            }).Start();
        }
        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box has focus.
        /// </summary>
        private void CreateorUpdateVipStoreRule_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                metroButton2_Click(this, EventArgs.Empty);

            }
            if (e.KeyCode == Keys.Enter && metroButton1.Enabled)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }
    }
}
