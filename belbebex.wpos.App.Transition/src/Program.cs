/*
 * Starts the Transition process. A mutex on the Tran channel ID keeps a second copy from starting.
 * The process then registers TranMI.ServerReceived as the message handler and loads configuration,
 * database, system information and settings. Finally it runs the monitor form's message loop until
 * that form closes. InitHandle is signalled once startup has completed, so code waiting on it can
 * rely on initialization being done.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Transition.Management;
using Locator = belbebex.wpos.App.Common.Locator;
using System;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Transition
{
    static class TranProgram
    {
        private static WXMutex mutex;

        [STAThread]
        static void Main()
        {
            // 参数设置
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 单例构造&外形初始化
            Form monitor = SingletonEnvironment.Monitor;

            // 开始Mutex监视
            mutex = new WXMutex(Locator.CommunicationID.Tran);
            // When Start returns false, Main returns at once, before any logging, registration or
            // initialization.
            if (!mutex.Start(false)) return;

            try
            {
                // 业务逻辑
                Log.SetLogger("Tran");
                WXLog.Info("\n\n\n");
                WXLog.Info("☆☆☆Transition开始☆☆☆");
                ProcessArg inputArgs = ProcessArg.GetAppArgs(Environment.GetCommandLineArgs());
                WXLog.Info(inputArgs.GenerateParam());
                StartingUtil.RegisterServer(Locator.CommunicationID.Tran, TranMI.ServerReceived);
                StartingUtil.InitConfig();
                StartingUtil.InitDatabase();
                StartingUtil.InitializeSystemInfo(true);
                StartingUtil.InitSystemSettings();
                // Reached only after every Init call above has returned; an exception in any of
                // them skips this and goes to the catch, leaving InitHandle unsignalled.
                InitHandle.Set();
                // 线程错误
                Application.ThreadException += new ThreadExceptionEventHandler(StartingUtil.Application_ThreadException);
                // UI线程外错误（针对非UI线程但是有UI操作的情况比如：清了control里面的items，碰到这种情况UI线程外的Error会被以下的handle接收到，以防Crash）
                Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(StartingUtil.Program_UnhandledException);
                // Blocks until the monitor form closes; the finally block then logs the end of the
                // process.
                Application.Run(monitor);
            }
            catch (Exception ex)
            {
                WXLog.Error("初期处理发生意外错误", ex);
                Common.Util.ShowContact();
            }
            finally
            {
                WXLog.Info("☆☆☆Transition结束☆☆☆");
            }
        }
        /// <summary>
        /// Manual-reset and initially unsignalled: once Set, it stays signalled, releasing every
        /// current and later waiter.
        /// </summary>
        internal static EventWaitHandle InitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
    }
}
