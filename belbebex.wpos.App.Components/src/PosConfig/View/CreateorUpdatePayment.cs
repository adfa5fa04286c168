/*
 * Runs a dialog that adds or edits a payment method. SetInit picks the mode and, in edit mode,
 * loads the name, three toggle flags and the voucher fields from the PosPayment stored in Tag. The
 * toggle handlers flip those flags and swap the on/off images. The save handler validates the
 * input, builds a new PosPayment, sends it through PosApi on a background thread and returns to
 * the UI thread, where it sets Tag and DialogResult. Callers must put the record in Tag before
 * calling SetInit(1), and read Tag after the dialog closes: a PosPayment on OK, an error string on
 * No.
 */
using MetroFramework.Forms;
using System;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class CreateorUpdatePayment : MetroForm
    {
        /// <summary>
        /// A value of 1 selects edit mode, and any other value is treated as add mode, both here
        /// and in the save handler.
        /// </summary>
        private int _sign;
        /// <summary>
        /// Holds the record being edited, taken from Tag; after a successful save it is replaced by
        /// the server's copy.
        /// </summary>
        private PosPayment _posPayment;
        private bool _isScore; //是否加减积分
        private bool _isInUse;//是否启用
        /// <summary>
        /// SetInit does not reset this flag, so it starts false and stays false in add mode until
        /// the user turns it on.
        /// </summary>
        private bool _isDjq;//是否代金券
        public CreateorUpdatePayment()
        {
            InitializeComponent();
        }
        public void SetInit(int sign)
        {
            _sign = sign;
            // Both flags default to true so that add mode matches the designer, which shows these
            // two buttons with the on image.
            _isScore = true;
            _isInUse = true;
            if (_sign == 1)
            {
                this.Text = "支付方式—修改";
                // If Tag is not a PosPayment, the fields stay blank and the save handler later
                // refuses to continue.
                this._posPayment = this.Tag as PosPayment;
                if (this._posPayment != null)
                {
                    this.metrotbPayName.Text = this._posPayment.paymentname;
                    if (Convert.ToBoolean(this._posPayment.isscore))
                    {
                        _isScore = true;
                        this.btnIsScore.BackgroundImage = Properties.Resources.开;
                    }
                    else
                    {
                        _isScore = false;
                        this.btnIsScore.BackgroundImage = Properties.Resources.关;
                    }
                    if (this._posPayment.paymentstatus == 0)
                    {
                        _isInUse = true;
                        this.btnIsInUse.BackgroundImage = Properties.Resources.开;
                    }
                    else
                    {
                        _isInUse = false;
                        this.btnIsInUse.BackgroundImage = Properties.Resources.关;
                    }

                    // A null or 0 isvoucher means the payment is not a voucher, so the voucher
                    // panel stays hidden.
                    if (this._posPayment.isvoucher == null || this._posPayment.isvoucher == 0)
                    {
                        _isDjq = false;
                        this.btnIsDjq.BackgroundImage = Properties.Resources.关;
                        this.metroPnlDjq.Visible = false;
                    }
                    else
                    {
                        _isDjq = true;
                        this.btnIsDjq.BackgroundImage = Properties.Resources.开;
                        this.metroPnlDjq.Visible = true;
                        this.metrotbFixValue.Text = this._posPayment.fixvalue.ToString();
                        // A stored fixnum of 0 is shown as 999, the largest limit the save handler
                        // accepts.
                        this.metrotbFixNum.Text = this._posPayment.fixnum == 0 ? "999" : this._posPayment.fixnum.ToString();
                    }
                }
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns without saving;
        /// the voucher checks run only while the voucher toggle is on.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.metrotbPayName.Text))
            {
                string str = "请填写支付名称";
                var frm = new FrmConfirmDialog();
                frm.SetInit(str, false);
                frm.ShowDialog();
                return;
            }
            if (this._isDjq)
            {
                if (string.IsNullOrEmpty(this.metrotbFixValue.Text))
                {
                    string str = "请填写录入劵面额";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
                if (Convert.ToDecimal(this.metrotbFixValue.Text.Trim()) == 0)
                {
                    string str = "录入劵面额不能为0";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
                if (string.IsNullOrEmpty(this.metrotbFixNum.Text.Trim()))
                {
                    string str = "请填写代金劵单笔交易最大次数";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
                if (Convert.ToInt32(this.metrotbFixNum.Text.Trim()) == 0)
                {
                    string str = "代金劵单笔交易最大次数不能为0";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
                // Together with the zero check above, this leaves 1 to 999 as the accepted range;
                // for example, 1000 is rejected here.
                if (Convert.ToInt32(this.metrotbFixNum.Text.Trim()) < 0 || Convert.ToInt32(this.metrotbFixNum.Text.Trim()) > 999)
                {
                    string str = "代金劵单笔交易最大次数不正确";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
            }
            // A fresh object is sent rather than the loaded one, so any field not set below keeps
            // its PosPayment default.
            PosPayment payM = new PosPayment();
            if (_sign == 1)
            {
                if (_posPayment==null)
                {
                    string str = "未获取到支付信息，请关闭窗口重试";
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(str, false);
                    frm.ShowDialog();
                    return;
                }
                payM.id = _posPayment.id;
            }
            else
            {
                // In add mode, id -1 is sent in place of an existing id.
                payM.id = -1;
                _posPayment = new PosPayment();
            }
            payM.paymentname = this.metrotbPayName.Text;
            payM.paymentstatus = _isInUse ? 0 : 1;
            payM.isscore = _isScore ;
            payM.isvoucher = _isDjq ? 1 : 0;
            // fixnum and fixvalue are filled only for vouchers. Text typed while the panel was
            // visible is ignored once the toggle is turned off.
            if(payM.isvoucher>0)
            {
                payM.fixnum = Convert.ToDecimal(this.metrotbFixNum.Text);
                payM.fixvalue = Convert.ToDecimal(this.metrotbFixValue.Text);
            }

            // The request runs on a worker thread, and Invoke moves the handling of the reply back
            // to the UI thread, because Tag and DialogResult belong to the form and setting
            // DialogResult closes the modal dialog.
            Thread th = new Thread(() =>
            {
                string Json = PosApi.AddOrUpdatePayment(payM);
                this.Invoke(new ThreadStart(() =>
                {
                    var jo = PosApi.JsonToJobject(Json);
                    if ("SUCCESS".Equals((string)jo["result"]))
                    {
                        var subObj = (JObject)jo["data"];
                        // On success, Tag is replaced with the payment built from the response's
                        // data object, so the caller gets the server's copy.
                        _posPayment = DowloadBaseDate.JsonToPayment(subObj);
                        this.Tag = _posPayment;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // On failure, Tag carries the server's error text, and DialogResult No
                        // lets the caller tell this apart from OK and Cancel.
                        string item = (string)jo["error"];
                        this.Tag = item;
                        this.DialogResult = DialogResult.No;
                        return;
                    }
                }));
            });
            th.Start();
        }


        /// <summary>
        /// The flag and the button image always change together, so the image shows the value that
        /// will be saved.
        /// </summary>
        private void IsScore_Click(object sender, EventArgs e)
        {
            if (_isScore)
            {
                _isScore = false;
                this.btnIsScore.BackgroundImage = Properties.Resources.关;
            }
            else
            {
                _isScore = true;
                this.btnIsScore.BackgroundImage = Properties.Resources.开;
            }
        }

        private void IsInUse_Click(object sender, EventArgs e)
        {
            if (_isInUse)
            {
                _isInUse = false;
                this.btnIsInUse.BackgroundImage = Properties.Resources.关;
            }
            else
            {
                _isInUse = true;
                this.btnIsInUse.BackgroundImage = Properties.Resources.开;
            }
        }
        /// <summary>
        /// Showing or hiding the panel here decides whether the voucher fields are validated and
        /// sent on save.
        /// </summary>
        private void btnIsDjq_Click(object sender, EventArgs e)
        {
            if (_isDjq)
            {
                _isDjq = false;
                this.btnIsDjq.BackgroundImage = Properties.Resources.关;
                this.metroPnlDjq.Visible = false;
            }
            else
            {
                _isDjq = true;
                this.btnIsDjq.BackgroundImage = Properties.Resources.开;
                this.metroPnlDjq.Visible = true;
            }
        }

        /// <summary>
        /// With the designer's KeyPreview on, Escape and Enter reach this handler first and run the
        /// same code as the Cancel and Save buttons, including validation.
        /// </summary>
        private void CreateorUpdatePayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.metroButton2_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return)
            {
                this.metroButton3_Click(this, EventArgs.Empty);
            }
        }
    }
}
