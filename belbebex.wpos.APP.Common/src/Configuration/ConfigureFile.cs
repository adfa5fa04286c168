using System.IO;
using System.Text;
using System.Xml;

namespace belbebex.wpos.App.Configuration
{
    /// <summary>
    /// 配置文件（XML）的读写。每次都从文件读，每次保存都立即写回文件，所以其它进程的修改下次即可看到。
    /// </summary>
    public static class ConfigureFile
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 各种配置文件的路径
        /// </summary>
        private static string GetFilePath(ConfigureFileType type)
        {
            switch (type)
            {
                case ConfigureFileType.SystemXML: return SystemFilePath.FilePathSystemConfig;
                case ConfigureFileType.COMMON: return SystemFilePath.FilePathCommonConfig;
                case ConfigureFileType.Request: return SystemFilePath.FilePathRequest;
                case ConfigureFileType.SystemSettingXML: return SystemFilePath.FilePathSystemSetting;
                case ConfigureFileType.CustomXML: return SystemFilePath.FilePathCustomSetting;
                default: throw new ConfigurationException("配置文件类型【" + type + "】没有固定的文件。");
            }
        }

        /// <summary>
        /// 组件配置（公共配置文件里名为fileType的节，如 Components、Forms）是否已经存在
        /// </summary>
        public static bool HasInitlized(string fileType)
        {
            return File.Exists(SystemFilePath.FilePathCommonConfig) && Load(ConfigureFileType.COMMON).GetElementsByTagName(fileType).Count > 0;
        }

        public static string GetRoot(ConfigureFileType type)
        {
            return Load(type).OuterXml;
        }

        public static void SaveRoot(ConfigureFileType type, string root)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(root);
            Save(type, doc);
        }

        /// <summary>
        /// 第一个名为nodeName的元素的值，没有则为null
        /// </summary>
        public static string GetUniqueNodeValue(ConfigureFileType type, string nodeName)
        {
            XmlNode node = Load(type).GetElementsByTagName(nodeName)[0];
            return node == null ? null : node.InnerText;
        }

        public static void SaveUniqueNodeValue(ConfigureFileType type, string nodeName, string value)
        {
            lock (locker)
            {
                XmlDocument doc = Load(type);
                XmlNode node = doc.GetElementsByTagName(nodeName)[0] ?? doc.DocumentElement.AppendChild(doc.CreateElement(nodeName));
                node.InnerText = value;
                Save(type, doc);
            }
        }

        /// <summary>
        /// 第一个名为nodeName的元素（XML文本），没有则为null
        /// </summary>
        public static string GetUniqueNodeElement(ConfigureFileType type, string nodeName)
        {
            XmlNode node = Load(type).GetElementsByTagName(nodeName)[0];
            return node == null ? null : node.OuterXml;
        }

        public static void SaveUniqueNodeElement(ConfigureFileType type, string nodeName, string element)
        {
            lock (locker)
            {
                XmlDocument doc = Load(type);
                XmlDocument newDoc = new XmlDocument();
                newDoc.LoadXml(element);
                XmlNode newNode = doc.ImportNode(newDoc.DocumentElement, true);
                XmlNode node = doc.GetElementsByTagName(nodeName)[0];
                if (node == null) doc.DocumentElement.AppendChild(newNode);
                else node.ParentNode.ReplaceChild(newNode, node);
                Save(type, doc);
            }
        }

        /// <summary>
        /// 保存配置文件：每次修改都已写入文件，这里不再有未保存的内容。
        /// </summary>
        public static void SaveProfile()
        {
        }

        public static string GetXML(string filePath)
        {
            if (!File.Exists(filePath)) throw new ConfigurationException("配置文件【" + filePath + "】不存在。");
            return File.ReadAllText(filePath, Encoding.UTF8);
        }

        public static void SaveXML(string xml, string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(filePath, xml, Encoding.UTF8);
        }

        private static XmlDocument Load(ConfigureFileType type)
        {
            string path = GetFilePath(type);
            if (!File.Exists(path)) throw new ConfigurationException("配置文件【" + path + "】不存在。");
            XmlDocument doc = new XmlDocument();
            lock (locker)
            {
                doc.Load(path);
            }
            return doc;
        }

        private static void Save(ConfigureFileType type, XmlDocument doc)
        {
            string path = GetFilePath(type);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            lock (locker)
            {
                doc.Save(path);
            }
        }
    }
}
