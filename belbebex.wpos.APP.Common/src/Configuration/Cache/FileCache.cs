using System.IO;

namespace belbebex.wpos.App.Configuration.Cache
{
    /// <summary>
    /// 配置文件和临时文件的准备与清理。
    /// </summary>
    public static class FileCache
    {
        /// <summary>
        /// 初始化：检查系统配置文件能否读取，准备临时目录。配置文件不能读取时抛出ConfigurationException。
        /// </summary>
        public static void Init()
        {
            try
            {
                ConfigureFile.GetRoot(ConfigureFileType.SystemXML);
            }
            catch (ConfigurationException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw new ConfigurationException("读取配置文件失败", ex);
            }
            Directory.CreateDirectory(SystemFilePath.DirTemp);
        }

        /// <summary>
        /// 清除临时文件（去掉只读等属性后删除）
        /// </summary>
        public static void ClearTempFile(string tempFileName)
        {
            if (!File.Exists(tempFileName)) return;
            File.SetAttributes(tempFileName, FileAttributes.Normal);
            File.Delete(tempFileName);
        }
    }

    /// <summary>
    /// 临时文件
    /// </summary>
    public static class TempFile
    {
        /// <summary>
        /// 在临时目录下生成一个新的临时文件名
        /// </summary>
        public static string CreateFileName()
        {
            Directory.CreateDirectory(SystemFilePath.DirTemp);
            return Path.Combine(SystemFilePath.DirTemp, System.Guid.NewGuid().ToString("N") + ".tmp");
        }
    }
}
