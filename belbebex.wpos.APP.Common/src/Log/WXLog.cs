using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Layout;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 日志（log4net）：每个程序在启动时用 SetLogger 指定自己的日志名，日志写入 SystemFilePath.DirLog。
    /// </summary>
    public sealed class Log
    {
        private static readonly Log instance = new Log();
        private static ILog logger = LogManager.GetLogger("WPOS");

        public static Log Instance { get { return instance; } }

        internal static ILog Logger { get { return logger; } }

        /// <summary>
        /// 设置当前程序的日志：日志名和文件 DirLog\name.log（配置文件里已配置log4net时用配置）。
        /// </summary>
        public static void SetLogger(string name)
        {
            if (!LogManager.GetRepository().Configured && System.Configuration.ConfigurationManager.GetSection("log4net") != null)
            {
                log4net.Config.XmlConfigurator.Configure();
            }
            if (!LogManager.GetRepository().Configured)
            {
                RollingFileAppender appender = new RollingFileAppender();
                appender.File = Path.Combine(Configuration.SystemFilePath.DirLog, name + ".log");
                appender.AppendToFile = true;
                appender.RollingStyle = RollingFileAppender.RollingMode.Date;
                appender.Encoding = System.Text.Encoding.UTF8;
                appender.LockingModel = new FileAppender.MinimalLock();
                appender.Layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
                ((PatternLayout)appender.Layout).ActivateOptions();
                appender.ActivateOptions();
                log4net.Config.BasicConfigurator.Configure(appender);
            }
            logger = LogManager.GetLogger(name);
        }

        /// <summary>
        /// 方法开始（记录方法名和参数）
        /// </summary>
        public void MethodStart(MethodBase method, params object[] args)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(method.DeclaringType.Name + "." + method.Name + " Start(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")");
            }
        }

        /// <summary>
        /// 方法结束
        /// </summary>
        public void MethodEnd(MethodBase method)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(method.DeclaringType.Name + "." + method.Name + " End");
            }
        }

        private Log() { }
    }

    /// <summary>
    /// 写日志的静态入口，写到 Log.SetLogger 指定的日志。
    /// </summary>
    public static class WXLog
    {
        public static void Debug(string message) { Log.Logger.Debug(message); }
        public static void Debug(string message, Exception ex) { Log.Logger.Debug(message, ex); }
        public static void Info(string message) { Log.Logger.Info(message); }
        public static void Info(string message, Exception ex) { Log.Logger.Info(message, ex); }
        public static void Warn(string message) { Log.Logger.Warn(message); }
        public static void Warn(string message, Exception ex) { Log.Logger.Warn(message, ex); }
        public static void Error(string message) { Log.Logger.Error(message); }
        public static void Error(string message, Exception ex) { Log.Logger.Error(message, ex); }
    }
}
