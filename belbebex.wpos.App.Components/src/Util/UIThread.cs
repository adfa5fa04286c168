/*
 * Generic helpers that set a combo box's selection from any thread. Off the UI thread, each method
 * re-invokes itself through Invoke with the same arguments, so the second pass takes the direct
 * branch on the owning thread. An exception from Invoke is passed to WXLog.Error and swallowed.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.Util
{
	public class UIThread<T>
	{
		/// <summary>
		/// One delegate serves both methods because their signatures match.
		/// </summary>
		private delegate void SetComboBoxSelectInThread(ComboBox cbx, T value);

		public static void UpdateComboBoxSelectInThread(ComboBox cbx, T value)
		{
			if (cbx.InvokeRequired)
			{
				try
				{
					cbx.Invoke(new SetComboBoxSelectInThread(UpdateComboBoxSelectInThread), new object[]{
						cbx,
						value
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdateComboBoxSelectInThread " + ex.Message);
				}
			}
			else
			{
				cbx.SelectedValue = value;
			}
		}

		public static void UpdateComboBoxSelectTextInThread(ComboBox cbx, T value)
		{
			if (cbx.InvokeRequired)
			{
				try
				{
					cbx.Invoke(new SetComboBoxSelectInThread(UpdateComboBoxSelectTextInThread), new object[]{
						cbx,
						value
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdateComboBoxSelectTextInThread " + ex.Message);
				}
			}
			else
			{
				// Setting Text selects the list item whose text matches the given value.
				cbx.Text = Convert.ToString(value);
			}
		}
	}
}
