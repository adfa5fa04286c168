using System;
using System.IO;

namespace belbebex.wpos.App.Configuration
{
    /// <summary>
    /// 系统的目录和文件路径。程序（exe）所在的目录是根目录，其余目录都在它下面。
    /// 都是静态属性：StartingUtil 按 ProductInfo.FilePathName 用反射取 FilePathExe*。
    /// </summary>
    public static class SystemFilePath
    {
        public static string DirRoot { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); } }
        public static string DirBin { get { return DirRoot; } }
        public static string DirConf { get { return Path.Combine(DirRoot, "Conf"); } }
        public static string DirConfStatic { get { return Path.Combine(DirConf, "Static"); } }
        public static string DirData { get { return Path.Combine(DirRoot, "Data"); } }
        public static string DirLog { get { return Path.Combine(DirRoot, "Log"); } }
        public static string DirTemp { get { return Path.Combine(DirRoot, "Temp"); } }
        public static string DirDownload { get { return Path.Combine(DirRoot, "Download"); } }
        public static string DirBackUp { get { return Path.Combine(DirRoot, "BackUp"); } }
        public static string DirPictures { get { return Path.Combine(DirRoot, "Pictures"); } }
        public static string DirTemplate { get { return Path.Combine(DirRoot, "Template"); } }
        public static string DirTestResponse { get { return Path.Combine(DirRoot, "TestResponse"); } }
        public static string GoodsPictures { get { return Path.Combine(DirData, "GoodsPictures"); } }

        public static string FilePathSystemConfig { get { return Path.Combine(DirConf, "SystemConfig.xml"); } }
        public static string FilePathCommonConfig { get { return Path.Combine(DirConf, "Common.xml"); } }
        public static string FilePathRequest { get { return Path.Combine(DirConf, "Request.xml"); } }
        public static string FilePathSystemSetting { get { return Path.Combine(DirConf, "SystemSettings.xml"); } }
        public static string FilePathCustomSetting { get { return Path.Combine(DirConf, "CustomSetting.xml"); } }
        public static string FilePathLiveUpdates { get { return Path.Combine(DirTemp, "LiveUpdates.xml"); } }
        public static string UpdateFileName { get { return Path.Combine(DirDownload, "Update.zip"); } }

        public static string FilePathExePOS { get { return Path.Combine(DirBin, "belbebex.exe"); } }
        public static string FilePathExeTransition { get { return Path.Combine(DirBin, "belbebex.wpos.App.Transition.exe"); } }
        public static string FilePathExeLiveUpdate { get { return Path.Combine(DirBin, "belbebex.wpos.App.LiveUpdate.exe"); } }
        public static string FilePathExeOrderMonitor { get { return Path.Combine(DirBin, "allaZa.exe"); } }
        public static string FilePathExeRefresh { get { return Path.Combine(DirBin, "Refresh.exe"); } }
    }
}
