using System;
using System.ComponentModel;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosMain;

namespace belbebex.wpos.App.Components.Util
{
	public class WindowsControl
	{
		/// <summary>
		/// Only one message window exists at a time; a new call disposes the previous one first.
		/// </summary>
		private static MessageShow _messageShow;

		private static Thread _thread;

		/// <summary>
		/// 定义一个全局的FrmIndex，在Main中进行初始化。用户在其它地方需要得到main时，使用if (null == WindowsControl.Main)进行判定。
		/// </summary>
		public static Form Main;

		public static Form ChooseGoods;

		public static DoubleScreen DoubleMain;

		/// <summary>
		/// 当前用户打开的数据库（ReadAllOpt.GetConnectionNew 的类型：0 正式库）
		/// </summary>
		public static int UserConnectString;

		public static void ShowTextWindows(string message)
		{
			ShowTextWindows(Main, message);
		}

		public static void ShowTextWindows(IWin32Window owner, string message)
		{
			// The owner must be a Form, or this cast throws.
			Form form = (Form)(object)owner;
			if (_messageShow != null)
			{
				_messageShow.Dispose();
				_messageShow = null;
			}
			_messageShow = new MessageShow();
			_messageShow.Owner = form;
			_messageShow.Text = message;
			// Messages longer than 13 characters break into two lines at character 13, so 20
			// characters become 13 and 7; each line is indented three spaces.
			if (message.Length > 13)
			{
				string text = message.Substring(0, 13);
				string text2 = message.Substring(13);
				_messageShow.metroLabel1.Text = "   " + text + Environment.NewLine + "   " + text2;
			}
			else
			{
				_messageShow.metroLabel1.Text = "   " + message;
			}
			_messageShow.Show();
			// Mono plays system sounds through ALSA's default device; where none opens it plays to a
			// silent device and Mono.Audio.WavData.Play loops for ever at full CPU on a thread-pool
			// thread: there nothing is played, as on Windows with no sound device.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT || SoundDeviceOpens())
			{
				SystemSounds.Asterisk.Play();
			}
			// Closing the owner stops the pending auto-close and disposes the window.
			form.Closing += CancelDialog;
			_thread = new Thread(DisposeDiolog);
			_thread.Start(form);
		}

		[DllImport("libasound")]
		private static extern int snd_pcm_open(out IntPtr pcm, string name, int stream, int mode);

		[DllImport("libasound")]
		private static extern int snd_pcm_close(IntPtr pcm);

		/// <summary>Whether ALSA's default playback device opens; tried without blocking (SND_PCM_NONBLOCK), as this runs on the UI thread.</summary>
		private static bool SoundDeviceOpens()
		{
			try
			{
				IntPtr pcm;
				if (snd_pcm_open(out pcm, "default", 0, 1) < 0)
				{
					return false;
				}
				snd_pcm_close(pcm);
				return true;
			}
			catch (DllNotFoundException)
			{
				return false;
			}
		}

		private static void DisposeDiolog(object own)
		{
			Form form = (Form)own;
			// The window is disposed 3000 ms after it appears, on the owner's thread through
			// Invoke.
			Thread.Sleep(3000);
			try
			{
				form.Invoke((ThreadStart)delegate
				{
					if (_messageShow != null)
					{
						_messageShow.Dispose();
						_messageShow = null;
					}
				});
			}
			catch (Exception)
			{
			}
		}

		private static void CancelDialog(object sender, CancelEventArgs e)
		{
			if (_thread.IsAlive)
			{
				_thread.Abort();
				if (_messageShow != null)
				{
					_messageShow.Dispose();
					_messageShow = null;
				}
			}
		}
	}
}
