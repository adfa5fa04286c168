/*
 * Wraps a named Mutex used as a per-name lock across processes: Start creates or opens the mutex
 * and tries to take it without waiting, and End releases and closes it. The name is
 * ProcessPrefix.Prefix plus the constructor argument, with a Global\ prefix on Windows NT 5 and
 * later so that processes in different sessions see the same mutex. Start(true) only tests whether
 * the name is free and lets it go again, while Start(false) keeps holding it until End.
 */
using System;
using System.Threading;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    ///进程间互斥信息
    /// </summary>
	public sealed class CommunicationMutex : IDisposable
	{
        /// <summary>
        /// Mutex名
        /// </summary>
        private String mutexName = null;
        /// <summary>
        /// Mutex的对象
        /// </summary>
		private Mutex mutexObject = null;

        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="mutexName"></param>
		public CommunicationMutex(String mutexName)
		{
            // The prefix is applied once here, so callers pass the unprefixed name.
            this.mutexName = ProcessPrefix.Prefix + mutexName; 
		}
        /// <summary>
        /// 关闭Mutex
        /// </summary>
		public void Dispose()
		{
			// Dispose closes the handle without calling ReleaseMutex and leaves mutexObject set,
			// whereas End does both steps and clears the field.
			if (mutexObject != null)
			{
				mutexObject.Close();
			}
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// 开启Mutex
        /// </summary>
        /// <param name="checkOnly"></param>
        /// <returns></returns>
        public Boolean Start(Boolean checkOnly)
        {
            try
            {
                // Mutex过程可见性的设定
                String mutexTempName = mutexName;
                OperatingSystem os = Environment.OSVersion;
                // Win32NT with a major version of 5 or more means Windows 2000 or later; other
                // platforms keep the plain name.
                if ((os.Platform == PlatformID.Win32NT) && (os.Version.Major >= 5))
                {
                    mutexTempName = @"Global\" + mutexName;
                }

                // initiallyOwned is false, so creating the mutex never takes ownership; ownership
                // comes only from the zero-timeout WaitOne below.
                mutexObject = new Mutex(false, mutexTempName);

                // WaitOne(0) returns false at once when another thread or process holds the mutex,
                // so a second holder of the same name gets false instead of blocking. An abandoned
                // mutex makes WaitOne throw AbandonedMutexException, which the catch turns into
                // false.
                if (!mutexObject.WaitOne(0, false))
                {
                    // 多重起動の場合は、Mutexを解除する
                    mutexObject.Close();
                    mutexObject = null;

                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // End releases and closes whatever was created, so a failed Start leaves
                // mutexObject null.
                End();
                return false;
            }
            finally
            {
                // 确认开启
                if (checkOnly)
                {
                    // The finally block runs after the return value has been chosen, so
                    // Start(true) still reports whether the mutex was free but never keeps it.
                    End();
                }
            }
        }
        
        /// <summary>
        /// 关闭Mutex。
        /// </summary>
        public void End()
		{
			if (mutexObject != null)
			{
				try
				{
					// ReleaseMutex throws when the calling thread does not own the mutex, for
					// example when Start failed or End runs on another thread; the error is
					// ignored so that Close still runs.
					mutexObject.ReleaseMutex();
				}
				catch (Exception)
				{
				}

                try
                {
                    mutexObject.Close();
                }
                catch (Exception)
                { 
                }
                mutexObject = null;
            }
		}
	}
}
