/*
 * Collects a 20-character activation code typed into five four-character boxes, checks it while it
 * is typed, and sends it to the server. A shared KeyDown handler records in _isDelete whether the
 * key is Backspace, and each box's KeyPress handler reads that flag to move focus forward when a
 * box fills or back when it empties. A shared TextChanged handler validates the edited box, stores
 * its pass flag through SetCheckTag, and sets _isCanGoon once all five boxes pass with 20
 * characters in total. The OK click repeats the checks, calls PosApi.ActivateProduct on a worker
 * thread, and returns to the UI thread to set Tag and DialogResult.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
	/// <summary>
	/// The caller reads the outcome from DialogResult and Tag: OK with Tag holding the limitDate
	/// string, No with Tag holding the failure text, or Cancel from the cancel button.
	/// </summary>
	public class ActivateProduct : MetroForm
	{
		/// <summary>
		/// Gate for starting the request; btnOk_Click sends nothing while it is false, and it stays
		/// false until every box has passed.
		/// </summary>
		private bool _isCanGoon;

		/// <summary>
		/// Reflects only the most recent KeyDown, so it is true exactly while a Backspace keystroke
		/// is being handled.
		/// </summary>
		private bool _isDelete;

		/// <summary>
		/// bTag1 to bTag5 record whether boxes 1 to 5 last passed validation; a blank box keeps
		/// whatever flag it had.
		/// </summary>
		private bool bTag1;

		private bool bTag2;

		private bool bTag3;

		private bool bTag4;

		private bool bTag5;

		private IContainer components;

		private MetroPanel metroPanel1;

		public MetroButton btnOk;

		public MetroButton btnCancel;

		private MetroLabel metroLabel1;

		private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox1;

		private MetroLabel metroLabel2;

		private MetroLabel metroLabel3;

		private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox2;

		private MetroLabel metroLabel4;

		private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox3;

		private MetroLabel metroLabel5;

		private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox4;

		private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox5;

		/// <summary>
		/// Shows the failure or success image beside the boxes; hidden while the code is incomplete
		/// but not wrong.
		/// </summary>
		private PictureBox pictureBox1;

		private MetroLabel metroLabel6;

		public ActivateProduct()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// KeyPress fires before the key reaches Text, so a length of 3 means the fourth character
		/// is being typed.
		/// </summary>
		private void metroTextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this._isDelete)
			{
				return;
			}
			if (this.metroTextBox1.Text.Length >= 3)
			{
				this.metroTextBox2.Focus();
			}
		}

		private void metroTextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace in a box holding at most one character sends focus back to the previous
			// box.
			if (this._isDelete)
			{
				if (this.metroTextBox2.Text.Length <= 1)
				{
					this.metroTextBox1.Focus();
				}
				return;
			}
			if (this.metroTextBox2.Text.Length >= 3)
			{
				this.metroTextBox3.Focus();
			}
		}

		private void metroTextBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this._isDelete)
			{
				if (this.metroTextBox3.Text.Length <= 1)
				{
					this.metroTextBox2.Focus();
				}
				return;
			}
			if (this.metroTextBox3.Text.Length >= 3)
			{
				this.metroTextBox4.Focus();
			}
		}

		private void metroTextBox4_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this._isDelete)
			{
				if (this.metroTextBox4.Text.Length <= 1)
				{
					this.metroTextBox3.Focus();
				}
				return;
			}
			if (this.metroTextBox4.Text.Length >= 3)
			{
				this.metroTextBox5.Focus();
			}
		}

		private void metroTextBox5_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The last box has no forward move; it only steps back on Backspace.
			if (this._isDelete && this.metroTextBox5.Text.Length <= 1)
			{
				this.metroTextBox4.Focus();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it; this cannot run during a request
			// because the button is disabled then.
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Runs every check before any request; only _isCanGoon, which the TextChanged handler sets
		/// once all five boxes pass and total 20 characters, lets the request start.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			ThreadStart threadStart = null;

			// Joined without separators, so five full boxes give 4 × 5 = 20 characters.
			string str = this.metroTextBox1.Text + this.metroTextBox2.Text + this.metroTextBox3.Text + this.metroTextBox4.Text + this.metroTextBox5.Text;
			if (str.Length < 20)
			{
				this.metroLabel6.Text = "激活码输入字数不足，请检查是否录入正确";
				this.pictureBox1.Visible = true;
				this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费失败;
			}
			else
			{
				// Letters and digits only; this check runs before the over-length branch, so a bad
				// character is reported ahead of a too-long code.
				if (!this.IsHandset(str))
				{
					this.metroLabel6.Text = "激活码输入格式有误，请检查是否录入正确";
					this.pictureBox1.Visible = true;
					this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费失败;
					return;
				}
				if (str.Length > 20)
				{
					this.metroLabel6.Text = "激活码输入字数超限，请检查是否录入正确";
					this.pictureBox1.Visible = true;
					this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费失败;
				}
				else if (this._isCanGoon)
				{
					// Both buttons stay disabled while the request runs, so a second click cannot
					// start a second request or cancel mid-flight.
					this.btnOk.Enabled = false;
					this.btnCancel.Enabled = false;
					if (threadStart == null)
					{
						// The server call runs off the UI thread, and Invoke brings the result
						// back before Tag and DialogResult touch the form.
						threadStart = () => {
							// The server receives the parts joined with dashes, e.g. boxes AB12,
							// CD34, EF56, GH78 and IJ90 give "AB12-CD34-EF56-GH78-IJ90".
							string json = PosApi.ActivateProduct(this.metroTextBox1.Text + "-" + this.metroTextBox2.Text + "-" + this.metroTextBox3.Text + "-" + this.metroTextBox4.Text + "-" + this.metroTextBox5.Text);
							this.Invoke(new ThreadStart(() => {
								JObject jObject = PosApi.JsonToJobject(json);
								// Success needs the success value to convert to exactly the string
								// "true"; a missing key gives null and takes the failure path.
								if ("true" != (string)jObject["success"])
								{
									string msg = (string)jObject["msg"];
									string str1 = "";
									if (string.IsNullOrEmpty(msg))
									{
										// When msg is null or empty the error field is used as is,
										// which may itself be null.
										str1 = (string)jObject["error"];
									}
									else
									{
										// Only the text after the first comma is kept, so "A,B"
										// gives "B". With no comma, or a comma at index 0, the
										// failure text stays empty.
										int num = msg.IndexOf(",");
										if (num > 0)
										{
											str1 = msg.Substring(num + 1, msg.Length - num - 1);
											str1 = str1.Replace("error-msg", "激活结果");
											str1 = str1.Replace("error-message", "失败原因");
										}
									}
									// Tag carries the failure text with No, or the expiry date
									// with OK. Setting DialogResult closes the dialog.
									base.Tag = str1;
									base.DialogResult = DialogResult.No;
									return;
								}
								// On success limitDate is passed back unchanged as a string in
								// Tag.
								this.Tag = (string)jObject["limitDate"];
								base.DialogResult = DialogResult.OK;
							}));
						};
					}
					(new Thread(threadStart)).Start();
				}
			}
		}

		/// <summary>
		/// All five boxes route TextChanged here, so sender decides which box and flag are checked,
		/// while text joins all five for the total.
		/// </summary>
		private void metroTextBox1_TextChanged(object sender, EventArgs e)
		{
			belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox = sender as belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;
			string text = this.metroTextBox1.Text + this.metroTextBox2.Text + this.metroTextBox3.Text + this.metroTextBox4.Text + this.metroTextBox5.Text;
			string name = metroTextBox.Name;
			if (metroTextBox != null)
			{
				// A box that is blank or whitespace returns early, leaving its flag as it was; the
				// total-length check below still blocks a short code.
				if (string.IsNullOrEmpty(metroTextBox.Text.Trim()))
				{
					return;
				}
				if (!this.IsHandset(metroTextBox.Text))
				{
					// A failing box clears its own flag and _isCanGoon, so OK stays blocked until
					// that box is corrected.
					this.SetCheckTag(name, false);
					this.metroLabel6.Text = "激活码输入格式有误，请检查是否录入正确";
					this.pictureBox1.Visible = true;
					this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费失败;
					this._isCanGoon = false;
					return;
				}
				// More than four characters in one box counts as over length, matching the
				// MaxLength of 4 set on each box.
				if (metroTextBox.Text.Length > 4)
				{
					this.SetCheckTag(name, false);
					this.metroLabel6.Text = "激活码输入字数超限，请检查是否录入正确";
					this.pictureBox1.Visible = true;
					this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费失败;
					this._isCanGoon = false;
					return;
				}
				this.SetCheckTag(name, true);
				// All five flags and an exact total of 20 are needed before the code counts as
				// ready.
				if (this.bTag1 && this.bTag2 && this.bTag3 && this.bTag4 && this.bTag5 && text.Length == 20)
				{
					this.metroLabel6.Text = "";
					this.pictureBox1.Visible = true;
					this.pictureBox1.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.续费成功;
					this._isCanGoon = true;
					return;
				}
				// Valid but incomplete input hides the icon and clears the message without
				// touching _isCanGoon; the length check in btnOk_Click still stops a short code.
				this.pictureBox1.Visible = false;
				this.metroLabel6.Text = "";
			}
		}

		/// <summary>
		/// Accepts one or more ASCII letters or digits; an empty string fails.
		/// </summary>
		public bool IsHandset(string str_handset)
		{
			if (System.Text.RegularExpressions.Regex.IsMatch(str_handset, "^[A-Za-z0-9]+$"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each box name holds exactly one of the digits 1 to 5, so the first match picks the right
		/// flag.
		/// </summary>
		private void SetCheckTag(string sName, bool bTag)
		{
			// For example, the name "metroTextBox3" contains only the digit 3 and so sets bTag3.
			if (sName.Contains("1"))
			{
				this.bTag1 = bTag;
				return;
			}
			if (sName.Contains("2"))
			{
				this.bTag2 = bTag;
				return;
			}
			if (sName.Contains("3"))
			{
				this.bTag3 = bTag;
				return;
			}
			if (sName.Contains("4"))
			{
				this.bTag4 = bTag;
				return;
			}
			if (sName.Contains("5"))
			{
				this.bTag5 = bTag;
			}
		}

		/// <summary>
		/// KeyDown fires before KeyPress, so every box's KeyPress sees whether this key was
		/// Backspace.
		/// </summary>
		private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// Cleared first so any non-Backspace key turns off a Backspace state left from the
			// previous keystroke.
			this._isDelete = false;
			if (e.KeyCode == Keys.Back)
			{
				this._isDelete = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires all five boxes to the shared TextChanged and KeyDown handlers and each to its own
		/// KeyPress handler, caps each box at four characters, and turns off the title-bar control
		/// box.
		/// </summary>
		private void InitializeComponent()
		{
			this.metroPanel1 = new MetroPanel();
			this.btnOk = new MetroButton();
			this.btnCancel = new MetroButton();
			this.metroLabel1 = new MetroLabel();
			this.metroTextBox1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel2 = new MetroLabel();
			this.metroLabel3 = new MetroLabel();
			this.metroTextBox2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel4 = new MetroLabel();
			this.metroTextBox3 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel5 = new MetroLabel();
			this.metroTextBox4 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroTextBox5 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.pictureBox1 = new PictureBox();
			this.metroLabel6 = new MetroLabel();
			this.metroPanel1.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.metroPanel1.Controls.Add(this.btnOk);
			this.metroPanel1.Controls.Add(this.btnCancel);
			this.metroPanel1.Dock = DockStyle.Bottom;
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new System.Drawing.Point(20, 181);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new System.Drawing.Size(585, 41);
			this.metroPanel1.TabIndex = 3;
			this.metroPanel1.UseCustomBackColor = true;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
			this.btnOk.BackgroundImageDown = null;
			this.btnOk.BackgroundImageUp = null;
			this.btnOk.Dock = DockStyle.Right;
			this.btnOk.FontSize = MetroButtonSize.Px20;
			this.btnOk.FontWeight = MetroButtonWeight.Regular;
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.IsChecked = false;
			this.btnOk.Location = new System.Drawing.Point(293, 0);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(292, 41);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "确定";
			this.btnOk.UseCustomBackColor = true;
			this.btnOk.UseCustomForeColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			this.btnCancel.BackgroundImageDown = null;
			this.btnCancel.BackgroundImageUp = null;
			this.btnCancel.Dock = DockStyle.Left;
			this.btnCancel.FontSize = MetroButtonSize.Px20;
			this.btnCancel.FontWeight = MetroButtonWeight.Regular;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(252, 127, 0);
			this.btnCancel.IsChecked = false;
			this.btnCancel.Location = new System.Drawing.Point(0, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(292, 41);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseCustomBackColor = true;
			this.btnCancel.UseCustomForeColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.metroLabel1.AutoSize = true;
			this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel1.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel1.Location = new System.Drawing.Point(35, 105);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(82, 24);
			this.metroLabel1.TabIndex = 4;
			this.metroLabel1.Text = "激活码：";
			this.metroTextBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.metroTextBox1.IsShowBorder = true;
			this.metroTextBox1.Lines = new string[0];
			this.metroTextBox1.Location = new System.Drawing.Point(111, 105);
			this.metroTextBox1.MaxLength = 4;
			this.metroTextBox1.Multiline = true;
			this.metroTextBox1.Name = "metroTextBox1";
			this.metroTextBox1.PasswordChar = '\0';
			this.metroTextBox1.ScrollBars = ScrollBars.None;
			this.metroTextBox1.SelectedText = "";
			this.metroTextBox1.SelectionLength = 0;
			this.metroTextBox1.SelectionStart = 0;
			this.metroTextBox1.Size = new System.Drawing.Size(69, 30);
			this.metroTextBox1.TabIndex = 5;
			this.metroTextBox1.Tag = "1";
			this.metroTextBox1.UseCustomBackColor = true;
			this.metroTextBox1.UseSelectable = true;
			this.metroTextBox1.TextChanged += new EventHandler(this.metroTextBox1_TextChanged);
			this.metroTextBox1.KeyDown += new KeyEventHandler(this.metroTextBox1_KeyDown);
			this.metroTextBox1.KeyPress += new KeyPressEventHandler(this.metroTextBox1_KeyPress);
			this.metroLabel2.AutoSize = true;
			this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel2.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel2.Location = new System.Drawing.Point(186, 107);
			this.metroLabel2.Name = "metroLabel2";
			this.metroLabel2.Size = new System.Drawing.Size(18, 24);
			this.metroLabel2.TabIndex = 6;
			this.metroLabel2.Text = "-";
			this.metroLabel3.AutoSize = true;
			this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel3.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel3.Location = new System.Drawing.Point(277, 107);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new System.Drawing.Size(18, 24);
			this.metroLabel3.TabIndex = 8;
			this.metroLabel3.Text = "-";
			this.metroTextBox2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.metroTextBox2.IsShowBorder = true;
			this.metroTextBox2.Lines = new string[0];
			this.metroTextBox2.Location = new System.Drawing.Point(204, 105);
			this.metroTextBox2.MaxLength = 4;
			this.metroTextBox2.Multiline = true;
			this.metroTextBox2.Name = "metroTextBox2";
			this.metroTextBox2.PasswordChar = '\0';
			this.metroTextBox2.ScrollBars = ScrollBars.None;
			this.metroTextBox2.SelectedText = "";
			this.metroTextBox2.SelectionLength = 0;
			this.metroTextBox2.SelectionStart = 0;
			this.metroTextBox2.Size = new System.Drawing.Size(69, 30);
			this.metroTextBox2.TabIndex = 7;
			this.metroTextBox2.Tag = "2";
			this.metroTextBox2.UseCustomBackColor = true;
			this.metroTextBox2.UseSelectable = true;
			this.metroTextBox2.TextChanged += new EventHandler(this.metroTextBox1_TextChanged);
			this.metroTextBox2.KeyDown += new KeyEventHandler(this.metroTextBox1_KeyDown);
			this.metroTextBox2.KeyPress += new KeyPressEventHandler(this.metroTextBox2_KeyPress);
			this.metroLabel4.AutoSize = true;
			this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel4.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel4.Location = new System.Drawing.Point(369, 107);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new System.Drawing.Size(18, 24);
			this.metroLabel4.TabIndex = 10;
			this.metroLabel4.Text = "-";
			this.metroTextBox3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.metroTextBox3.IsShowBorder = true;
			this.metroTextBox3.Lines = new string[0];
			this.metroTextBox3.Location = new System.Drawing.Point(295, 105);
			this.metroTextBox3.MaxLength = 4;
			this.metroTextBox3.Multiline = true;
			this.metroTextBox3.Name = "metroTextBox3";
			this.metroTextBox3.PasswordChar = '\0';
			this.metroTextBox3.ScrollBars = ScrollBars.None;
			this.metroTextBox3.SelectedText = "";
			this.metroTextBox3.SelectionLength = 0;
			this.metroTextBox3.SelectionStart = 0;
			this.metroTextBox3.Size = new System.Drawing.Size(69, 30);
			this.metroTextBox3.TabIndex = 9;
			this.metroTextBox3.Tag = "3";
			this.metroTextBox3.UseCustomBackColor = true;
			this.metroTextBox3.UseSelectable = true;
			this.metroTextBox3.TextChanged += new EventHandler(this.metroTextBox1_TextChanged);
			this.metroTextBox3.KeyDown += new KeyEventHandler(this.metroTextBox1_KeyDown);
			this.metroTextBox3.KeyPress += new KeyPressEventHandler(this.metroTextBox3_KeyPress);
			this.metroLabel5.AutoSize = true;
			this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel5.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel5.Location = new System.Drawing.Point(459, 108);
			this.metroLabel5.Name = "metroLabel5";
			this.metroLabel5.Size = new System.Drawing.Size(18, 24);
			this.metroLabel5.TabIndex = 12;
			this.metroLabel5.Text = "-";
			this.metroTextBox4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.metroTextBox4.IsShowBorder = true;
			this.metroTextBox4.Lines = new string[0];
			this.metroTextBox4.Location = new System.Drawing.Point(386, 105);
			this.metroTextBox4.MaxLength = 4;
			this.metroTextBox4.Multiline = true;
			this.metroTextBox4.Name = "metroTextBox4";
			this.metroTextBox4.PasswordChar = '\0';
			this.metroTextBox4.ScrollBars = ScrollBars.None;
			this.metroTextBox4.SelectedText = "";
			this.metroTextBox4.SelectionLength = 0;
			this.metroTextBox4.SelectionStart = 0;
			this.metroTextBox4.Size = new System.Drawing.Size(69, 30);
			this.metroTextBox4.TabIndex = 11;
			this.metroTextBox4.Tag = "4";
			this.metroTextBox4.UseCustomBackColor = true;
			this.metroTextBox4.UseSelectable = true;
			this.metroTextBox4.TextChanged += new EventHandler(this.metroTextBox1_TextChanged);
			this.metroTextBox4.KeyDown += new KeyEventHandler(this.metroTextBox1_KeyDown);
			this.metroTextBox4.KeyPress += new KeyPressEventHandler(this.metroTextBox4_KeyPress);
			this.metroTextBox5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.metroTextBox5.IsShowBorder = true;
			this.metroTextBox5.Lines = new string[0];
			this.metroTextBox5.Location = new System.Drawing.Point(476, 105);
			this.metroTextBox5.MaxLength = 4;
			this.metroTextBox5.Multiline = true;
			this.metroTextBox5.Name = "metroTextBox5";
			this.metroTextBox5.PasswordChar = '\0';
			this.metroTextBox5.ScrollBars = ScrollBars.None;
			this.metroTextBox5.SelectedText = "";
			this.metroTextBox5.SelectionLength = 0;
			this.metroTextBox5.SelectionStart = 0;
			this.metroTextBox5.Size = new System.Drawing.Size(69, 30);
			this.metroTextBox5.TabIndex = 13;
			this.metroTextBox5.Tag = "5";
			this.metroTextBox5.UseCustomBackColor = true;
			this.metroTextBox5.UseSelectable = true;
			this.metroTextBox5.TextChanged += new EventHandler(this.metroTextBox1_TextChanged);
			this.metroTextBox5.KeyDown += new KeyEventHandler(this.metroTextBox1_KeyDown);
			this.metroTextBox5.KeyPress += new KeyPressEventHandler(this.metroTextBox5_KeyPress);
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
			this.pictureBox1.Location = new System.Drawing.Point(560, 105);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(30, 30);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			this.metroLabel6.BackColor = System.Drawing.Color.White;
			this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel6.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
			this.metroLabel6.Location = new System.Drawing.Point(111, 143);
			this.metroLabel6.Name = "metroLabel6";
			this.metroLabel6.Size = new System.Drawing.Size(434, 24);
			this.metroLabel6.TabIndex = 15;
			this.metroLabel6.UseCustomForeColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(625, 242);
			base.ControlBox = false;
			base.Controls.Add(this.metroLabel6);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.metroTextBox5);
			base.Controls.Add(this.metroLabel5);
			base.Controls.Add(this.metroTextBox4);
			base.Controls.Add(this.metroLabel4);
			base.Controls.Add(this.metroTextBox3);
			base.Controls.Add(this.metroLabel3);
			base.Controls.Add(this.metroTextBox2);
			base.Controls.Add(this.metroLabel2);
			base.Controls.Add(this.metroTextBox1);
			base.Controls.Add(this.metroLabel1);
			base.Controls.Add(this.metroPanel1);
			base.Name = "ActivateProduct";
			base.Style = MetroColorStyle.Orange;
			this.Text = "产品续费";
			this.metroPanel1.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
