using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace belbebex.wpos.App.Util.Utility
{
    /// <summary>
    /// XML序列化工具类：对象与XML文本互转（XmlSerializer，根节点名由调用方指定）
    /// </summary>
    public class XMLUtil
    {
        private static readonly XMLUtil instance = new XMLUtil();
        public static XMLUtil Instance { get { return instance; } }

        public static T XmlDeserialize<T>(string xml, string rootName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(rootName));
                using (StringReader reader = new StringReader(xml))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                throw new UtilityException("XML反序列化失败：" + rootName, ex);
            }
        }

        public static string XmlSerialize<T>(T obj, string rootName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(rootName));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                StringBuilder sb = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                {
                    serializer.Serialize(writer, obj, ns);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new UtilityException("XML序列化失败：" + rootName, ex);
            }
        }

        /// <summary>
        /// 由XML节点生成对象，节点名即根节点名
        /// </summary>
        public T GenerateObjectFromXElement<T>(string element)
        {
            return XmlDeserialize<T>(element, XElement.Parse(element).Name.LocalName);
        }
    }
}
