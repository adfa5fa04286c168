using System;
using System.IO;
using System.Threading;

namespace belbebex.wpos.App.Common
{
	/// <summary>
	/// Windows进程互斥量。
	/// </summary>
	public sealed class WXMutex : IDisposable
	{
		/// <summary>
		/// 进程名前缀字符串。
		/// </summary>
		internal const string ProcessPrefix = "RPProcess";

		/// <summary>
		/// 进程名。
		/// </summary>
		private string MutexName;

		/// <summary>
		/// 进程互斥体。
		/// </summary>
		private Mutex mutexObject;

		/// <summary>
		/// Under Mono a named Mutex is seen only inside its own process, so on Unix the name is also
		/// held as a locked file in the temp folder, which other processes see; the lock ends with the process.
		/// </summary>
		private FileStream lockFile;

		/// <summary>
		/// 进程名属性。
		/// </summary>
		public string Name
		{
			get{ return MutexName; }
		}

		#region 构造

		/// <summary>
		/// 默认构造。
		/// </summary>
		private WXMutex( ){ }

		/// <summary>
		/// 带进程名构造。
		/// </summary>
		/// <param name="mutexName">进程名。</param>
		public  WXMutex(string mutexName)
		{
			// Example: "POS" gives "RPProcessPOS"; the same string in every process means the same
			// lock.
			MutexName = ProcessPrefix+mutexName;
		}
		/// <summary>
		/// 带进程名构造。
		/// </summary>
		/// <param name="mutexName">进程名。</param>
		public WXMutex(Locator.CommunicationID mutexName)
		{
			MutexName = ProcessPrefix+mutexName.ToString();
		}
		#endregion

		#region 成员

		/// <summary>
		/// 析构。
		/// </summary>
		public void Dispose()
		{
            if (mutexObject != null)
            {
                mutexObject.Close();
            }
            if (lockFile != null)
            {
                lockFile.Close();
            }
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 进程启动互斥测试。
		/// </summary>
		/// <param name="checkOnly">只做测试，即：立即释放进程名。</param>
		/// <returns>true/false 启动成功/失败。</returns>
		public bool Start(bool checkOnly)
		{
			try
			{
                string mutexName = MutexName;
                // 如果是NT系统且系统主版本不小于5，使程序互斥区在全局范围有效。
                System.OperatingSystem os = System.Environment.OSVersion;
                if (os.Platform == System.PlatformID.Win32NT && os.Version.Major >= 5)
                {
                    // The Global prefix shares one lock across all logon sessions, so a second
                    // desktop session also sees the running instance.
                    mutexName = "Global\\" + MutexName;
                }

				mutexObject = new Mutex(false, mutexName);
				// Zero timeout polls without blocking; true means this instance now owns the
				// mutex.
				bool retValue = mutexObject.WaitOne(0, false);

				if (retValue && Environment.OSVersion.Platform == PlatformID.Unix)
				{
					lockFile = new FileStream(Path.Combine(Path.GetTempPath(), mutexName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
					try { lockFile.Lock(0, 1); }
					catch (IOException) { End(); return false; }
				}

				if (!retValue)
				{
					// Dropping an unowned handle here keeps End from releasing a mutex this
					// instance never acquired.
					mutexObject.Close();
					mutexObject = null;
				}

				return retValue;

			}
			catch (Exception)
			{
				End();
				return false;
			}
			finally
			{
				// Runs after the return value is fixed, so a check-only call reports the result
				// yet frees the name.
				if (checkOnly)
				{
					End();
				}
			}
		}

		/// <summary>
		/// 进程结束，即：释放进程名。
		/// </summary>
		public void End()
		{
			if (mutexObject != null)
			{
                try
                {
                    // ReleaseMutex throws when the calling thread does not own it, so failures are
                    // ignored and Close still runs.
                    mutexObject.ReleaseMutex();
                }
                catch
                {
                }

                try
                {
                    mutexObject.Close();
                }
                catch
                {
                }

                mutexObject = null;
			}
			if (lockFile != null)
			{
				lockFile.Close();
				lockFile = null;
			}
		}
		#endregion
	}
}
