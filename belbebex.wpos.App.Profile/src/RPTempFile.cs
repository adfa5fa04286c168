/*
 * Creates and deletes temporary files, with a fallback when a direct delete fails: the removal is
 * handed either to a remote process asynchronously or to FileCache, depending on
 * WXXMLFile.NeedTransition.
 */
using System;
using System.IO;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Configuration.Cache;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DTO.Process.Configuration;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Util.Utility;


namespace belbebex.wpos.App.Profile
{
    public static class RPTempFile
    {
        public static string DEFAULTSUFFIX = ".tmp";
        /// <summary>
        /// Captured once from SystemFilePath.DirTemp when the class is first initialized.
        /// </summary>
        public static string DirTemp = SystemFilePath.DirTemp;

        /// <summary>
        /// 生成临时文件名
        /// </summary>
        public static string CreateTempFileName()
        {
            return TempFile.CreateFileName();
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="tempFileName">文件名</param>
        public static void RemoveTempFile(string tempFileName)
        {
            // File.Exists returns false for null or invalid paths, so such names are a silent
            // no-op.
            if (File.Exists(tempFileName))
            {
                try
                {
                    File.Delete(tempFileName);
                }
                catch (System.Exception ex)
                {
                    // The first failure is only logged at Info level; the fallback below then
                    // tries again.
                    Common.WXLog.Info("临时文件清除失败", ex);

                    try
                    {
                        if (WXXMLFile.NeedTransition())
                        {
                            ConfigurationNotify notify = new ConfigurationNotify();
                            notify.NotifyType = ConfigurationNotifyType.RemoteTempFileOperate;
                            notify.TempFileName = tempFileName;
                            WXXMLFile.SendAsync(notify, new ClientASyncReceivedDelegate(Recevice));
                        }
                        else
                        {
                            FileCache.ClearTempFile(tempFileName);
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        // A second failure is logged and swallowed, so this method never reports
                        // deletion failures to its caller.
                        Common.WXLog.Warn("临时文件清除失败", ex1);
                    }
                }
            }
        }

        /// <summary>
        /// A no-op callback for SendAsync; the remote reply is ignored.
        /// </summary>
        private static void Recevice(CommunicationData receivedDTO)
        {
            return;
        }
    }
}
