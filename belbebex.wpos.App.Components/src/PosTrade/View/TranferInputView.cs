/*
 * Collects the shift-handover amount for each payment method as rows of a method combo, an amount
 * box and an add or remove button, and returns them as a list of print records. SetInit must run
 * before the form is used: it loads the active payment methods, seeds row 1's record as cash and
 * hooks the designer row's events. _transferPayments holds one record per row, in the same order
 * as the panel's combos and text boxes. Rows are matched to records by that position, or by the
 * number at the end of a control's name. Selection and text events keep the records current, the
 * on-screen keypad types into whichever box _metroText points at, and Enter validates every row
 * before returning the list through Tag with an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common.PosPublic;
using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class TranferInputView : MetroForm
    {  
        /// <summary>
        /// Placeholder entry with an empty name, put first in _newPayments so that an added row
        /// starts on a blank choice at index 0.
        /// </summary>
        private readonly PosPayment _pay = new PosPayment();
        /// <summary>
        /// Payment methods with paymentstatus 0, taken from the logged-in user's data.
        /// </summary>
        private List<PosPayment> _payments;
        /// <summary>
        /// _pay followed by _payments; every added row's combo is bound to a copy of this list.
        /// </summary>
        private List<PosPayment> _newPayments;
        /// <summary>
        /// One record per row, where index i is row i+1; this list is what the caller receives
        /// through Tag.
        /// </summary>
        private List<TransferPaymentPrintRecord> _transferPayments;
        /// <summary>
        /// While false, SelectedIndexChanged ignores events, so code can change a combo's selection
        /// without that change being treated as a user choice.
        /// </summary>
        private bool _IsReSelect = true;
        /// <summary>
        /// Target of the on-screen keypad, the "." key and capture changes; entering a box or
        /// adding a row moves it.
        /// </summary>
        private MetroTextBox _metroText; //当前将要编辑TextBox
        /// <summary>
        /// Id of the payment whose code is "CSH"; it stays 0 if no such payment exists.
        /// </summary>
        private int XianJinId;
        public TranferInputView()
        {
            InitializeComponent(); 
        }
       
        /// <summary>
        /// Builds the payment lists, binds row 1 and seeds its record; it must be called once
        /// before the form is shown.
        /// </summary>
        public void SetInit()
        {
            _pay.paymentname = "";
            _newPayments = new List<PosPayment>();
            _transferPayments = new List<TransferPaymentPrintRecord>();
            _payments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0).ToList();
            // The blank entry goes first, so TextKeyDown can treat index 0 on any row after the
            // first as "no method chosen".
            _newPayments.Add(_pay);
            _newPayments.AddRange(_payments);
            // The combo gets its own copy of the list, with cash moved to the front. The first
            // combo gets no blank entry.
            metroComboBox01.DataSource = _payments.OrderBy(p => p.paymentcode == "CSH" ? 0 : 1).ToList();
            metroComboBox01.DisplayMember = "paymentname";
            // The handler is attached after DataSource is set, so selection changes raised while
            // binding are not handled.
            metroComboBox01.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            // Row 1's record starts as cash to match its combo, which lists cash first.
            TransferPaymentPrintRecord tp = new TransferPaymentPrintRecord();
            tp.id = Guid.NewGuid().ToString();
            tp.paymentCode = "CSH";
            tp.paymentName = "现金";
            var payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => p.paymentcode == "CSH");
            if (payment != null)
                XianJinId = payment.id;
            tp.paymentId = XianJinId;
            _transferPayments.Add(tp);
            // The keypad's clear key is relabelled, and btnClearClick makes it type a decimal
            // point.
            keyCodeSaleNewView1.btnClear.Text = ".";
            _metroText = metroTextBox01;
            // The designer's box gets the same three handlers that AddControl gives added boxes.
            metroTextBox01.Enter += new EventHandler(metroTextBoxEnter);
            metroTextBox01.KeyDown += new KeyEventHandler(TextKeyDown);
            metroTextBox01.TextChanged += new EventHandler(metroTextBox_TextChanged);
        }
        /// <summary>
        /// Keeps the record of the changed row in step with its combo and refuses a method that
        /// another row already holds.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsReSelect && sender is MetroComboBox)
            {
                MetroComboBox com = sender as MetroComboBox;
                // Strips "metroComboBox" (13 characters) to get the 1-based row number:
                // "metroComboBox01" gives 1 and "metroComboBox4" gives 4.
                string name = com.Name.Substring(13);
                int i = Convert.ToInt32(name);
                // If the row already has a record, that record is updated; otherwise a new record
                // is appended at the else branch.
                if (_transferPayments.Count >= i)
                {
                    var tranfer = _transferPayments[i - 1];
                    if (com.SelectedItem is PosPayment pp)
                    {
                        // Finds the rows whose record already uses the chosen method.
                        var find = _transferPayments.FindAll(p => p.paymentId == pp.id);

                        if (find.FirstOrDefault() == null)
                        {
                            tranfer.paymentCode = pp.paymentcode;
                            tranfer.paymentName = pp.paymentname;
                            tranfer.paymentId = pp.id;
                        }
                        else
                        {
                            int count = find.Count();
                            if (count == 1)
                            {
                                // With one match, reselecting is allowed only if that match is
                                // this same row.
                                int index = _transferPayments.FindIndex(p => p.paymentId == find.FirstOrDefault().paymentId);
                                if (index != i - 1)
                                {
                                    string str = "您已选择" + pp.paymentname + "支付方式，请更换其他支付方式";
                                    var dialog = new FrmConfirmDialog();
                                    dialog.SetInit(str, false);
                                    dialog.ShowDialog();
                                    // The flag is lowered so that setting SelectedIndex does not
                                    // re-enter this handler. The id -1 marks the row as unchosen,
                                    // which TextKeyDown rejects.
                                    _IsReSelect = false;
                                    com.SelectedIndex = 0;
                                    tranfer.paymentCode = "";
                                    tranfer.paymentName = "";
                                    tranfer.paymentId = -1;
                                    _IsReSelect = true;
                                }
                                else
                                {
                                    tranfer.paymentCode = pp.paymentcode;
                                    tranfer.paymentName = pp.paymentname;
                                    tranfer.paymentId = pp.id;
                                }
                            }
                            else
                            {
                                // Two or more rows already hold this method, so the choice is
                                // refused in the same way.
                                string str = "您已选择" + pp.paymentname + "支付方式，请更换其他支付方式";
                                var dialog = new FrmConfirmDialog();
                                dialog.SetInit(str, false);
                                dialog.ShowDialog();
                                _IsReSelect = false;
                                com.SelectedIndex = 0;
                                tranfer.paymentCode = "";
                                tranfer.paymentName = "";
                                tranfer.paymentId = -1;
                                _IsReSelect = true;
                            }
                        }
                    }
                    else
                    {
                        // A selection that is not a PosPayment clears the record and sets its id
                        // to 0.
                        tranfer.paymentCode = null;
                        tranfer.paymentName = null;
                        tranfer.paymentId = 0;
                    }
                }
                else
                {
                    TransferPaymentPrintRecord tranfer = new TransferPaymentPrintRecord();
                    tranfer.id = Guid.NewGuid().ToString();
                    if (com.SelectedItem is PosPayment payment)
                    {
                        tranfer.paymentCode = payment.paymentcode;
                        tranfer.paymentName = payment.paymentname;
                        tranfer.paymentId = payment.id;
                    }
                    else
                    {
                        tranfer.paymentCode = null;
                        tranfer.paymentName = null;
                        tranfer.paymentId = 0;
                    }
                    _transferPayments.Add(tranfer);
                }
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Sends '.' to the current box through PosCalculate.
            PosCalculate.OnKeyValue(_metroText, '.');
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Limits the form to 10 rows. The new row's zero-based index equals the current count:
            // with 3 rows it gets index 3, is named 4 and sits 108 px below row 1.
            if (_transferPayments.Count < 10)
            {
                AddControl(_transferPayments.Count);
                Height += 36;
            }
        }

        /// <summary>
        /// Builds row i (zero-based) by copying the size and position of each designer-row control,
        /// moved down i*36 px, and appends an unchosen record for it.
        /// </summary>
        private void AddControl(int i)
        {
            var com = new MetroComboBox();
            // FindAll(p => true) gives each combo its own list instance, so combos on the same
            // BindingContext do not share one currency position and follow each other's selection.
            com.DataSource = _newPayments.FindAll(p => true);
            com.DisplayMember = "paymentname";
            // The suffix i+1 is the row number that SelectedIndexChanged and MinusClick parse
            // back. Suffixes run from 2 to 10, so only designer-row names contain "01".
            com.Name = "metroComboBox" + (i + 1);
            com.Size = new System.Drawing.Size(metroComboBox01.Width, metroComboBox01.Height);
            com.Left = metroComboBox01.Left;
            com.Top = metroComboBox01.Top + i * 36;
            com.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            TransferPaymentPrintRecord tptr = new TransferPaymentPrintRecord();
            tptr.id = Guid.NewGuid().ToString();
            tptr.paymentCode = "";
            tptr.paymentName = "";
            tptr.paymentId = -1;
            // The record is appended before the combo joins the panel, so any selection event for
            // the new combo finds its row already in the list.
            _transferPayments.Add(tptr);
            // The labels get no Name, so MinusClick removes them along with the other added
            // controls.
            var captionLabel = new MetroLabel();
            captionLabel.AutoSize = false;
            captionLabel.FontSize = MetroLabelSize.Px18;
            captionLabel.Text = "收款：";
            captionLabel.Left = metroLabel01.Left;
            captionLabel.Top = metroLabel01.Top + i * 36;
            captionLabel.Size = metroLabel01.Size;
            captionLabel.FontWeight = MetroLabelWeight.Regular;
            var unitLabel = new MetroLabel();
            unitLabel.AutoSize = false;
            unitLabel.FontSize = MetroLabelSize.Px18;
            unitLabel.Text = "元";
            unitLabel.Left = metroLabel02.Left;
            unitLabel.Top = metroLabel02.Top + i * 36;
            unitLabel.Size = metroLabel02.Size;
            unitLabel.FontWeight = MetroLabelWeight.Regular;
            var mt = new MetroTextBox();
            mt.IsNumonly = true;
            mt.IsShowBorder = true;
            mt.UseCustomBackColor = true;
            mt.Name = "metroTextBox" + (i + 1);
            mt.Size = new System.Drawing.Size(metroTextBox01.Width, metroTextBox01.Height);
            mt.Left = metroTextBox01.Left;
            mt.Top = metroTextBox01.Top + i * 36;
            mt.Enter += new EventHandler(metroTextBoxEnter);
            mt.KeyDown += new KeyEventHandler(TextKeyDown);
            mt.TextChanged += new EventHandler(metroTextBox_TextChanged);
            var mb = new MetroButton();
            mb.BackColor = metroButton01.BackColor;
            mb.ForeColor = metroButton01.ForeColor;
            mb.UseCustomBackColor = metroButton01.UseCustomBackColor;
            mb.UseCustomForeColor = metroButton01.UseCustomForeColor;
            mb.Size = new System.Drawing.Size(metroButton01.Width, metroButton01.Height);
            mb.Left = metroButton01.Left;
            mb.Top = metroButton01.Top + i * 36;
            mb.Name = "metroButton" + (i + 1);
            mb.BackgroundImage = Resources.减一行;
            mb.Click += new EventHandler(MinusClick);
            // Runs the block on the panel's UI thread and waits for it; SuspendLayout and
            // ResumeLayout add all five controls with one layout pass.
            this.metroPanel1.Invoke(new MethodInvoker(() =>
            {
                this.metroPanel1.SuspendLayout();
                this.metroPanel1.Controls.Add(com);
                this.metroPanel1.Controls.Add(mt);
                this.metroPanel1.Controls.Add(mb);
                this.metroPanel1.Controls.Add(captionLabel);
                this.metroPanel1.Controls.Add(unitLabel);
                this.metroPanel1.ResumeLayout();
            }));
            // The keypad now types into the new row's box.
            _metroText = mt;
        }

        //添加输入金额提交
        private void TextKeyDown(object sender, KeyEventArgs e)
        {
            // Runs three checks in order: every row has a method, no method repeats, and every
            // amount parses. Each check shows a dialog and stops at the first failure.
            if (e.KeyCode == Keys.Return)
            {
                int i = 0;
                bool isSuccess = true;
                bool isNullSelected = false;
                // Combos come in panel order, the designer row first and then added rows in the
                // order added, which lines them up with _transferPayments by index.
                var coms = metroPanel1.Controls.OfType<MetroComboBox>().Select(c => c).ToList();
                foreach (var com in coms)
                {
                    if (_transferPayments[i].paymentId == -1)
                    {
                        isNullSelected = true;
                    }
                    i++;
                    MetroComboBox comcom = com;
                    // This reads as (i != 1 && SelectedIndex == 0) || isNullSelected. Row 1 is
                    // exempt from the index-0 test because its index 0 is cash, not the blank
                    // entry. Since i is already incremented, a blank third row reports "第3行".
                    if (i != 1 && comcom.SelectedIndex == 0 || isNullSelected)
                    {
                        string str = "您提交的第" + i + "行中支付方式未选择，请检查";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                        isSuccess = false;
                        isNullSelected = false;
                        return;
                    }

                }
                // Compares distinct ids with all ids: ids {5, 7, 5} give 2 < 3, so a duplicate is
                // reported.
                int count = _transferPayments.Select(p => p.paymentId).Distinct().Count();
                int count2 = _transferPayments.Select(p => p.paymentId).Count();
                if (count < count2)
                {
                    string str = "您提交的结果中含有重复的支付方式，请检查";
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit(str, false);
                    dialog.ShowDialog();
                    return;
                }
                // Text box j fills record j. The amount is stored with two decimals, so "12.5"
                // becomes "12.50".
                var texts = metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
                int j = 0;
                foreach (var text in texts)
                {
                    MetroTextBox metrotext = text;
                    decimal money = 0;
                    if (!string.IsNullOrEmpty(metrotext.Text) &&
                        decimal.TryParse(text.Text, out money))
                    {
                        _transferPayments[j].amount = money.ToString("0.00");
                        j++;
                    }
                    else
                    {
                        // j is the zero-based index of the failing box, so j+1 is its row number.
                        string str = "您提交的第" + (j + 1) + "行中金额为空或格式不正确，请检查";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                        isSuccess = false;
                        break;
                    }
                }
                if (isSuccess)
                {
                    // The caller reads the records from Tag after the OK result.
                    this.Tag = _transferPayments;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds row i (1-based index into _transferPayments, at least 1) for a record that
        /// already exists; unlike AddControl, it appends no record.
        /// </summary>
        private void AddReControl(int i)
        {
            var com = new MetroComboBox();
            com.DataSource = _newPayments.FindAll(p => true);
            com.DisplayMember = "paymentname";
            com.Name = "metroComboBox" + (i + 1);
            com.Size = new System.Drawing.Size(metroComboBox01.Width, metroComboBox01.Height);
            com.Left = metroComboBox01.Left;
            com.Top = metroComboBox01.Top + i * 36;
            com.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            var captionLabel = new MetroLabel();
            captionLabel.AutoSize = false;
            captionLabel.FontSize = MetroLabelSize.Px18;
            captionLabel.FontWeight = MetroLabelWeight.Regular;
            captionLabel.Text = "收款：";
            captionLabel.Left = metroLabel01.Left;
            captionLabel.Top = metroLabel01.Top + i * 36;
            captionLabel.Size = metroLabel01.Size;
            var unitLabel = new MetroLabel();
            unitLabel.AutoSize = false;
            unitLabel.FontSize = MetroLabelSize.Px18;
            unitLabel.Text = "元";
            unitLabel.FontWeight = MetroLabelWeight.Regular;
            unitLabel.Left = metroLabel02.Left;
            unitLabel.Top = metroLabel02.Top + i * 36;
            unitLabel.Size = metroLabel02.Size;
            var mt = new MetroTextBox();
            mt.IsNumonly = true;
            mt.IsShowBorder = true;
            mt.UseCustomBackColor = true;
            mt.Name = "metroTextBox" + (i + 1);
            mt.Size = new System.Drawing.Size(metroTextBox01.Width, metroTextBox01.Height);
            mt.Left = metroTextBox01.Left;
            mt.Top = metroTextBox01.Top + i * 36;
            mt.Enter += new EventHandler(metroTextBoxEnter);
            mt.KeyDown += new KeyEventHandler(TextKeyDown);
            mt.TextChanged += new EventHandler(metroTextBox_TextChanged);
            var mb = new MetroButton();
            mb.BackColor = metroButton01.BackColor;
            mb.ForeColor = metroButton01.ForeColor;
            mb.UseCustomBackColor = metroButton01.UseCustomBackColor;
            mb.UseCustomForeColor = metroButton01.UseCustomForeColor;
            mb.Size = new System.Drawing.Size(metroButton01.Width, metroButton01.Height);
            mb.Left = metroButton01.Left;
            mb.Top = metroButton01.Top + i * 36;
            mb.Name = "metroButton" + (i + 1);
            mb.BackgroundImage = Resources.减一行;
            mb.Click += new EventHandler(MinusClick);
            // Lowered before the combo joins the panel, so selection changes raised by binding
            // cannot overwrite record i.
            _IsReSelect = false;
            this.metroPanel1.Invoke(new MethodInvoker(() =>
            {
                this.metroPanel1.SuspendLayout();
                this.metroPanel1.Controls.Add(com);
                this.metroPanel1.Controls.Add(mt);
                this.metroPanel1.Controls.Add(mb);
                this.metroPanel1.Controls.Add(captionLabel);
                this.metroPanel1.Controls.Add(unitLabel);
                this.metroPanel1.ResumeLayout();
            }));
            // Restores the row's chosen method. The found payment is the same object held in the
            // combo's list, since _newPayments was filled from _payments. Ids of 0 or less leave
            // the combo on its default entry.
            var transfer = _transferPayments[i];
            if (transfer.paymentId > 0)
            {
                var payment = _payments.Find(p => p.id == transfer.paymentId);
                if (payment != null)
                {
                    _IsReSelect = false;
                    com.SelectedItem = payment;
                }
            }
            _IsReSelect = true;
            _metroText = mt;
            // Refills every box from its record's amount by position. Each assignment raises
            // metroTextBox_TextChanged, which parses the boxes back into the same records.
            var texts = metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
            int j = 0;
            foreach (var text in texts)
            {
                MetroTextBox metrotext = text;
                metrotext.Text = _transferPayments[j].amount;
                j++;
            }
        }

        /// <summary>
        /// On any keystroke in any box, re-parses every box into its record by position. An empty
        /// or unparsable box leaves that record's previous amount in place; TextKeyDown checks the
        /// text again before submitting.
        /// </summary>
        private void metroTextBox_TextChanged(object sender, EventArgs e)
        {
            var texts = metroPanel1.Controls.OfType<MetroTextBox>().Select(c => c).ToList();
            int j = 0;
            foreach (var text in texts)
            {
                MetroTextBox metrotext = text;
                decimal money = 0;
                if (!string.IsNullOrEmpty(metrotext.Text) &&
                    decimal.TryParse(text.Text, out money))
                {
                    _transferPayments[j].amount = money.ToString("0.00");
                }
                j++;
            }
        }
        private void metroTextBoxEnter(object sender, EventArgs e)
        {
            // The box that gains focus becomes the keypad's target.
            if (sender is MetroTextBox)
            {
                MetroTextBox mt = sender as MetroTextBox;
                _metroText = mt;
                mt.Focus();
            }
        }

        /// <summary>
        /// Removes one row by tearing down all added rows and rebuilding them from the remaining
        /// records, which renumbers the rows into a contiguous run.
        /// </summary>
        private void MinusClick(object sender, EventArgs e)
        {
            // Works on a copied list, because removing from Controls while enumerating it directly
            // is not allowed.
            var numbers = metroPanel1.Controls.OfType<Control>().Select(c => c).ToList();
            foreach (var number in numbers)
            {
                // Designer-row names end in "01". Added rows use suffixes 2 to 10 or no name at
                // all, so every added control is removed here.
                if (!number.Name.Contains("01"))
                {
                    metroPanel1.Controls.Remove(number); //从panel面板删除
                }
            }

            if (sender is MetroButton)
            {
                MetroButton mb = sender as MetroButton;
                // Strips "metroButton" (11 characters): "metroButton3" gives 3. Example: with rows
                // 1–4, removing row 3 leaves records for rows 1, 2 and 4. Rows 2 and 3 are
                // rebuilt, and row 3 then shows old row 4's method and amount.
                string name = mb.Name.Substring(11);
                int i = Convert.ToInt32(name);
                if (_transferPayments.Count >= i)
                {
                    var tranfer = _transferPayments[i - 1];
                    _transferPayments.Remove(tranfer);
                    for (int j = 1; j < _transferPayments.Count; j++)
                    {
                        AddReControl(j);
                    }
                    // 432 is the designer height for the single row, plus 36 per added row: 3
                    // remaining records give 504.
                    this.Height = 432 + 36 * (_transferPayments.Count - 1);
                }
            }
        }

        /// <summary>
        /// The button's Tag holds the key code to send. The box is focused first so that the
        /// synthesized key-down and key-up reach it as a physical keystroke would.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroButton)) return;
            _metroText.Focus();
            int i = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)i, 0, 0, 0);
            PosPub.keybd_event((byte)i, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returns focus to the current box when the keypad's capture changes.
        /// </summary>
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            _metroText.Focus();
        }

        private void TranferInputView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Escape before the focused box
            // does.
            if(e.KeyCode==Keys.Escape)
            {
                Close();
            }
        }

    }
}
