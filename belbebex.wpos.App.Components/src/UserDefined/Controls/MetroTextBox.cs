using System.Drawing;
using System.Windows.Forms;
using MetroFramework;

namespace belbebex.wpos.App.Components.UserDefined.Controls
{
	/// <summary>
	/// The suite's text box in the Metro look: IsNumonly lets only digits and the decimal point in, PromptText
	/// shows while the box is empty and has no focus. Like a Metro text box, whose keys go to the text part inside
	/// it, the box itself never reports focus: the forms that preview keys (FrmMainChoose_KeyDown, FrmTableGoods_KeyDown)
	/// add a typed key to it while it does not report focus, and its KeyPress handlers may discard the key itself.
	/// </summary>
	public class MetroTextBox : TextBox
	{
		public override bool Focused
		{
			get { return false; }
		}

		private string promptText = "";

		public MetroColorStyle Style { get; set; }

		public MetroThemeStyle Theme { get; set; }

		public MetroTextBoxSize FontSize { get; set; }

		public MetroTextBoxWeight FontWeight { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		public bool UseSelectable { get; set; }

		public bool IsNumonly { get; set; }

		public bool IconRight { get; set; }

		public bool IsShowBorder
		{
			get { return BorderStyle != BorderStyle.None; }
			set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}

		public string PromptText
		{
			get { return promptText; }
			set { promptText = value ?? ""; Invalidate(); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (IsNumonly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == 0x000F && promptText.Length > 0 && TextLength == 0 && !base.Focused)
				using (Graphics graphics = CreateGraphics())
					TextRenderer.DrawText(graphics, promptText, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}
	}
}
