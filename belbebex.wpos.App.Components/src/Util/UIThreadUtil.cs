/*
 * Setters that update a label, form, panel, progress bar or radio button from any thread. Each
 * method checks InvokeRequired; when it is set, the method re-invokes itself with the same
 * arguments through a private delegate and Invoke, so the repeat call runs the direct branch on
 * the owning thread. Invoke waits for that thread, so callers block until the update is done. An
 * exception there goes to WXLog.Error and is swallowed, so the caller sees no error.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.Util
{
	/// <summary>
	/// 描述：多线程控件操作
	/// </summary>
	public class UIThreadUtil
	{
		/// <summary>
		/// Each delegate's signature must match the method it re-invokes, because Invoke passes the
		/// object array as that method's arguments.
		/// </summary>
		private delegate void SetLabelInThread(MetroLabel txt, string value);
		private delegate void SetProgressInThread(MetroProgressBar prog, MetroLabel lbl, MetroLabel lblP, int imum, string value);
		private delegate void SetPanelInThread(MetroPanel pnl, Control control);
		private delegate void ClearPanelInThread(MetroPanel pnl);
		private delegate void SetFormInThread(Form frm, bool isValue);
		private delegate void SetRadioButtonInThread(RadioButton rbtn, bool value);

		/// <summary>
		/// 控件赋值
		/// </summary>
		public static void UpdateLabelInThread(MetroLabel txtControl, string value)
		{
			if (txtControl.InvokeRequired)
			{
				try
				{
					txtControl.Invoke(new SetLabelInThread(UpdateLabelInThread), new object[]
					{
						txtControl,
						value
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdateTextboxInThread " + ex.Message);
				}
			}
			else
			{
				txtControl.Text = value;
			}
		}

		/// <summary>
		/// 隐藏窗体
		/// </summary>
		public static void HideFormInThread(Form frm, bool isValue)
		{
			if (frm.InvokeRequired)
			{
				try
				{
					frm.Invoke(new SetFormInThread(HideFormInThread), new object[]
					{
						frm,
						isValue
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : SetFormInThread " + ex.Message);
				}
			}
			else
			{
				frm.Hide();
			}
		}

		/// <summary>
		/// 控件赋值
		/// </summary> 
		public static void UpdatePanelInThread(MetroPanel pnl, Control control)
		{
			if (pnl.InvokeRequired)
			{
				try
				{
					pnl.Invoke(new SetPanelInThread(UpdatePanelInThread), new object[]
					{
						pnl,
						control
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdatePanelInThread " + ex.Message);
				}
			}
			else
			{
				//控件赋值
				pnl.Controls.Add(control);
			}
		}

		/// <summary>
		/// 清除panel所有控件
		/// </summary>
		/// <param name="pnl"></param>
		public static void UpdatePanelControlInThread(MetroPanel pnl)
		{
			// Clearing detaches the children without disposing them, so whoever drops them must
			// dispose them.
			if (pnl.InvokeRequired)
			{
				try
				{
					pnl.Invoke(new ClearPanelInThread(UpdatePanelControlInThread), new object[]
					{
						pnl
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdatePanelControlInThread " + ex.Message);
				}
			}
			else
			{
				//pnl全部控件清除
				pnl.Controls.Clear();
			}
		}


		/// <summary>
		/// 控件赋值
		/// </summary>
		public static void UpdateProgressInThread(MetroProgressBar prog, MetroLabel lbl, MetroLabel lblP, int imum, string value)
		{
			// Only the bar's thread is checked, so both labels must be owned by the same thread as
			// the bar.
			if (prog.InvokeRequired)
			{
				try
				{
					prog.Invoke(new SetProgressInThread(UpdateProgressInThread), new object[]
					{
						prog,
						lbl,
						lblP,
						imum,
						value
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdateTextboxInThread " + ex.Message);
				}
			}
			else
			{
				//控件赋值
				prog.Value = imum;
				lbl.Text = value;
				// The integer is used as it is, e.g. 45 shows "45%"; nothing scales it against the
				// bar's range.
				lblP.Text = imum + "%";
			}
		}
		/// <summary>
		/// Same pattern as the other setters, applied to a radio button's Checked state.
		/// </summary>
		public static void UpdateRadioButtonInThread(RadioButton rbtn, bool value)
		{
			if (rbtn.InvokeRequired)
			{
				try
				{
					rbtn.Invoke(new SetRadioButtonInThread(UpdateRadioButtonInThread), new object[]
					{
						rbtn,
						value
					});
				}
				catch (Exception ex)
				{
					WXLog.Error("UIThread : UpdateRadioButtonInThread " + ex.Message);
				}
			}
			else
			{
				rbtn.Checked = value;
			}
		}
	}
}
