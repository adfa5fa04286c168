using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace belbebex.wpos.App.Components.UserDefined.MessageBox
{
	/// <summary>
	/// The suite's message box in the Metro look: a band of the given height across the owner's form (or the
	/// screen) with the title, the message and one button per answer. Show returns the button pressed.
	/// </summary>
	public static class MetroMessageBox
	{
		public static DialogResult Show(string message, int height)
		{
			return Show(null, message, "", MessageBoxButtons.OK, height);
		}

		public static DialogResult Show(IWin32Window owner, string message, int height)
		{
			return Show(owner, message, "", MessageBoxButtons.OK, height);
		}

		public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, int height)
		{
			Form ownerForm = owner as Form ?? (owner as Control)?.FindForm();
			Rectangle area = ownerForm != null ? ownerForm.Bounds : Screen.PrimaryScreen.WorkingArea;
			DialogResult[] answers = Answers(buttons);
			using (MetroForm box = new MetroForm())
			{
				box.Text = title;
				box.Style = MetroColorStyle.Orange;
				box.Movable = false;
				box.ShowInTaskbar = false;
				box.TopMost = true;
				box.StartPosition = FormStartPosition.Manual;
				box.Bounds = new Rectangle(area.Left, area.Top + (area.Height - height) / 2, area.Width, height);
				box.Controls.Add(new MetroLabel { Text = message, Font = new Font(box.Font.FontFamily, 16f, GraphicsUnit.Pixel), Location = new Point(20, 55), Size = new Size(box.Width - 40, height - 115) });
				for (int i = 0; i < answers.Length; i++)
				{
					MetroButton button = new MetroButton { Text = Caption(answers[i]), DialogResult = answers[i], Size = new Size(100, 36) };
					button.Location = new Point(box.Width - 20 - (answers.Length - i) * 110, height - 56);
					box.Controls.Add(button);
					if (i == 0)
						box.AcceptButton = button;
					if (answers[i] == DialogResult.Cancel || answers[i] == DialogResult.No && answers.Length == 2)
						box.CancelButton = button;
				}
				return box.ShowDialog(ownerForm);
			}
		}

		private static DialogResult[] Answers(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				default: return new[] { DialogResult.OK };
			}
		}

		private static string Caption(DialogResult answer)
		{
			switch (answer)
			{
				case DialogResult.Cancel: return "取消";
				case DialogResult.Yes: return "是";
				case DialogResult.No: return "否";
				case DialogResult.Retry: return "重试";
				case DialogResult.Abort: return "中止";
				case DialogResult.Ignore: return "忽略";
				default: return "确定";
			}
		}
	}
}
