/*
 * Describes one file in an update manifest: its server name, target folder and whether it has been
 * updated, stored as XML attributes. The download path and the local destination are derived from
 * FileName on each read, using the directories in SystemFilePath.
 */
using System.IO;
using System.Xml.Serialization;
using belbebex.wpos.App.Configuration;

namespace belbebex.wpos.App.Common.LiveUpdate
{
    /// <summary>
    /// 更新文件信息
    /// </summary>
    [System.Serializable]
    public class LiveUpdateFileInfo
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public LiveUpdateFileInfo()
        {
            // CopyMode is XML-ignored, so after deserialization it keeps this Normal default;
            // Updated starts false until it is set.
            Updated = false;
            CopyMode = LiveUpdateFileCopyMode.Normal;
        }

        /// <summary>
        /// 更新文件的FileInfo对象
        /// </summary>
        public FileInfo File
        {
            get;
            set;
        }
        /// <summary>
        /// 服务端文件名
        /// </summary>
        [XmlAttribute("FileName")]
        public string FileName { get; set; }
        /// <summary>
        /// 文件所在目标文件夹
        /// </summary>
        [XmlAttribute("FolderType")]
        public LiveUpdateFolderType TargetFolder { get; set; }

        /// <summary>
        /// 客户端目标路径
        /// </summary>
        [XmlAttribute("LocalFilePath")]
        public string LocalFilePath
        {
            get
            {
                // Recomputed on every read, so it follows later changes to TargetFolder or
                // FileName.
                return GenerateLocalFilePath();
            }
        }

        /// <summary>
        /// 文件更新复制模式
        /// </summary>
        [XmlIgnore]
        public LiveUpdateFileCopyMode CopyMode
        {
            get;
            set;
        }
        /// <summary>
        /// 文件下载的路径
        /// </summary>
        public string DownloadFilePath
        {
            get
            {
                // Path.Combine throws on a null FileName, so FileName must be set first.
                return Path.Combine(SystemFilePath.DirDownload, FileName);
            }
        }

        /// <summary>
        /// 是否已更新
        /// </summary>
        [XmlAttribute("Updated")]
        public bool Updated { get; set; }

        private string GenerateLocalFilePath()
        {
            string filePath = SystemFilePath.DirRoot;
            // For example, Bin with "app.dll" gives Path.Combine(DirBin, "app.dll"). A
            // TargetFolder that matches no case returns DirRoot itself, without the file name.
            switch (TargetFolder)
            {
                case LiveUpdateFolderType.Root:
                    filePath = Path.Combine(SystemFilePath.DirRoot, FileName);
                    break;
                case LiveUpdateFolderType.Bin:
                    filePath = Path.Combine(SystemFilePath.DirBin, FileName);
                    break;
                case LiveUpdateFolderType.ConfStatic:
                    filePath = Path.Combine(SystemFilePath.DirConfStatic, FileName);
                    break;
                case LiveUpdateFolderType.Pictures:
                    filePath = Path.Combine(SystemFilePath.DirPictures, FileName);
                    break;
                case LiveUpdateFolderType.Template:
                    filePath = Path.Combine(SystemFilePath.DirTemplate, FileName);
                    break;
            }

            return filePath;
        }
    }
}
