/*
 * Routes each configuration read and write either to the local ConfigureFile store or, when
 * NeedTransition says so, to a remote process as a notify object sent on the communication
 * facade's Configuration channel. Each public method either builds the matching
 * ConfigurationNotify or SystemSettingNotify, calls Send and picks the relevant field from the
 * result, or calls the ConfigureFile method of the same role. As written, NeedTransition returns
 * false, so the local branch is taken here and in CommonConfig and RPTempFile. Failures are logged
 * and rethrown as ConfigurationException wrapping the cause. The constants name elements and
 * attributes of the system configuration XML.
 */
using System;

namespace belbebex.wpos.App.Profile
{
    public static class WXXMLFile
    {
        //Config文件里的SystemConfig元素的属性值(value)
        public const string SCHEDULE_ELEMENT_NAME = "SyncSchedule";
        public const string MESSAGE_ELEMENT_NAME = "Messages";
        public const string SYSTEMCONFIG_ELEMENT_NAME = "System";
        //Config文件里的SystemConfig元素下的ConnectionInfo元素
        public const string SYSTEMCONFIG_ELEMENT_ConnectionInfo = "ConnectionInfo";
        //Config文件里的SystemConfig元素下的SystemInfo元素
        public const string SYSTEMCONFIG_ELEMENT_SystemInfo = "SystemInfo";
        //Config文件里的SystemConfig元素下的SystemStyle元素
        public const string SYSTEMCONFIG_ELEMENT_SystemStyle = "SystemStyle";
        //Config文件里的SystemConfig元素下的SystemQueryInfo元素
        public const string SYSTEMCONFIG_ELEMENT_SystemQueryInfo = "SystemQueryInfo";
        //Config文件里的SystemConfig元素下的ComponentConfig元素
        public const string SYSTEMCONFIG_ELEMENT_ComponentConfig = "ComponentConfig";
        /// <summary>
        /// Attribute names of a ComponentConfig element.
        /// </summary>
        public const string SYSTEMCONFIG_ELEMENT_ComponentConfig_Attribute_PartName = "PartName";
        public const string SYSTEMCONFIG_ELEMENT_ComponentConfig_Attribute_ConfigPartClass = "ConfigPartClass";
        public const string SYSTEMCONFIG_ELEMENT_ComponentConfig_Attribute_ConfigPartViewClass = "ConfigPartViewClass";
        public const string SYSTEMCONFIG_ELEMENT_ComponentConfig_Attribute_ConfigProviderClass = "ConfigProviderClass";

        /// <summary>
        /// 保存配置文件(有几个配置文件调用几次)
        /// </summary>
        public static void SaveProfile()
        {
			try
			{
                // Remote mode sends only the SaveProfile command; the reply is discarded, but Send
                // still throws on a failed status.
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();

                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.SaveProfile;
                    Send(notify);
                }
                else
                {
                    // Local mode delegates to ConfigureFile.SaveProfile with no arguments.
                    Configuration.ConfigureFile.SaveProfile();
                }
			}
			catch (System.Exception ex)
			{
				// Every public method here follows this pattern of logging and then rethrowing
				// wrapped, so callers only see ConfigurationException.
				Common.WXLog.Error("显示调用保存配置文件失败", ex);
				throw new Configuration.ConfigurationException("显示调用保存配置文件失败", ex);
			}
        }

        /// <summary>
        /// 取得读取整个配置文件
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetRoot(Configuration.ConfigureFileType type)
        {
			try
			{
                // The file type travels in ConfigureType, and the whole document text comes back
                // in result.Root.
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.LoadRoot;

                    DTO.Process.Configuration.ConfigurationNotifyResult result = Send(notify);

                    return result.Root;
                }
                else
                {
                    return Configuration.ConfigureFile.GetRoot(type);
                }
			}
			catch (System.Exception ex)
			{
				Common.WXLog.Error("获取配置文件的根元素失败", ex);
				throw new Configuration.ConfigurationException("获取配置文件的根元素失败", ex);
			}
        }

        /// <summary>
        /// 保存整个配置文件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="root"></param>
        public static void SaveRoot(Configuration.ConfigureFileType type, string root)
        {
			try
			{
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    // A null root makes ToString throw in the remote branch, which the catch
                    // wraps; the local branch passes root on unchanged.
                    notify.Root = root.ToString();
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.SaveRoot;

                    Send(notify);
                }
                else
                {
                    Configuration.ConfigureFile.SaveRoot(type, root);
                }
			}
			catch (System.Exception ex)
			{
				Common.WXLog.Error("保存整个配置文件失败", ex);
				throw new Configuration.ConfigurationException("保存整个配置文件失败", ex);
			}
        }

        /// <summary>
        /// 取得唯一节点的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string GetUniqueNodeValue(Configuration.ConfigureFileType type, string nodeName)
        {
			try
			{
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    // Load requests carry the node name in the nodeName field of the notify.
                    notify.nodeName = nodeName;
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.NodeValueLoad;

                    DTO.Process.Configuration.ConfigurationNotifyResult result = Send(notify);

                    return result.NodeValue;
                }
                else
                {
                    return Configuration.ConfigureFile.GetUniqueNodeValue(type, nodeName);
                }
			}
			catch (System.Exception ex)
			{
				Common.WXLog.Error("取得唯一节点的值失败", ex);
				throw new Configuration.ConfigurationException("取得唯一节点的值失败", ex);
			}
        }

        /// <summary>
        /// 保存唯一节点的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <param name="value"></param>
        public static void SaveUniqueNodeValue(Configuration.ConfigureFileType type, string nodeName, string value)
        {
			try
			{
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    // Save requests carry the node name in rootElementName rather than nodeName,
                    // and the value in UniqueNodeElement, the same field SaveUniqueNodeElement
                    // uses; only NotifyType distinguishes the two requests.
                    notify.rootElementName = nodeName;
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.NodeValueSave;
                    notify.UniqueNodeElement = value;

                    Send(notify);
                }
                else
                {
                    Configuration.ConfigureFile.SaveUniqueNodeValue(type, nodeName, value);
                }
            }
			catch (System.Exception ex)
			{
                Common.WXLog.Error("保存唯一节点失败", ex);
				throw new Configuration.ConfigurationException("保存唯一节点失败", ex);
			}
        }

        /// <summary>
        /// 取得唯一节点
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string GetUniqueNodeElement(Configuration.ConfigureFileType type, string nodeName)
        {
            try
            {
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    notify.nodeName = nodeName;
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.NodeElementLoad;

                    DTO.Process.Configuration.ConfigurationNotifyResult result = Send(notify);
                    
                    // Writes a time-stamped copy of the returned node to the console before
                    // returning it; the local branch does not.
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "    " + result.Node);
                    return result.Node;
                }
                else
                {
                    return Configuration.ConfigureFile.GetUniqueNodeElement(type, nodeName);
                }
            }
			catch (System.Exception ex)
			{
				Common.WXLog.Error("取得唯一节点失败", ex);
				throw new Configuration.ConfigurationException("取得唯一节点失败", ex);
			}
        }

        /// <summary>
        /// 保存唯一节点()
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <param name="element"></param>
        public static void SaveUniqueNodeElement(Configuration.ConfigureFileType type, string nodeName, string element)
        {
            try
            {
                if (NeedTransition())
                {
                    DTO.Process.Configuration.ConfigurationNotify notify = new DTO.Process.Configuration.ConfigurationNotify();
                    notify.ConfigureType = type;
                    notify.rootElementName = nodeName;
                    notify.NotifyType = DTO.Process.Configuration.ConfigurationNotifyType.NodeElementSave;
                    // ToString on a string returns the same text; a null element throws here in
                    // remote mode, whereas the local branch passes it on.
                    notify.UniqueNodeElement = element.ToString();

                    Send(notify);
                }
                else
                {
                    Configuration.ConfigureFile.SaveUniqueNodeElement(type, nodeName, element);
                }
            }
            catch (System.Exception ex)
            {
                Common.WXLog.Error("保存唯一节点失败", ex);
                throw new Configuration.ConfigurationException("保存唯一节点失败", ex);
            }
        }

        /// <summary>
        /// 取得唯一节点(序列)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <param name="strname">指定XML文件名称</param>
        /// <returns></returns>
        public static T GetUniqueNodeElementToEntity<T>(Configuration.ConfigureFileType type, string nodeName, string strname)
            where T : class
        {
            // Fetches the node text through GetUniqueNodeElement, so it follows the same local or
            // remote routing, then deserializes it with XMLUtil using strname; errors raised while
            // deserializing are not wrapped by this method.
            return Util.Utility.XMLUtil.XmlDeserialize<T>(GetUniqueNodeElement(type,nodeName), strname);
        }

        /// <summary>
        /// 保存唯一节点(序列)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <param name="nodeName"></param>
        /// <param name="obj"></param>
        /// <param name="strname">指定XML文件名称</param>
        public static void SaveEntityToUniqueNodeElement<T>(Configuration.ConfigureFileType type, string nodeName,T obj, string strname)
        {
            // Serializes first and then saves through SaveUniqueNodeElement; a serialization error
            // escapes unwrapped, while save errors arrive as ConfigurationException.
            SaveUniqueNodeElement(type, nodeName, Util.Utility.XMLUtil.XmlSerialize<T>(obj,strname));
        }

        /// <summary>
        /// 取得配置文件整体XML
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetXML(Configuration.ConfigureFileType type, string filePath)
        {
            try
            {
                // These two methods use SystemSettingNotify and its own Send overload rather than
                // ConfigurationNotify.
                if (NeedTransition())
                {
                    DTO.Process.Configuration.SystemSettingNotify notify = new DTO.Process.Configuration.SystemSettingNotify();
                    notify.ConfigureType = type;
                    notify.FilePath = filePath;
                    notify.NotifyType = DTO.Process.Configuration.SystemSettingNotifyType.GetXML;

                    DTO.Process.Configuration.SystemSettingNotifyResult result = Send(notify);

                    return result.Root;
                }
                else
                {
                    // Locally only filePath matters; type is used only in the remote request.
                    return Configuration.ConfigureFile.GetXML(filePath);
                }
            }
            catch (System.Exception ex)
            {
                Common.WXLog.Error("GetXML失败", ex);
                throw new Configuration.ConfigurationException("GetXML失败", ex);
            }
        }

        /// <summary>
        /// 保存配置文件整体XML
        /// </summary>
        /// <param name="type">系统类型</param>
        /// <param name="xml">XML内容</param>
        /// <param name="filePath">文件名</param>
        public static bool SaveXML(Configuration.ConfigureFileType type, string xml, string filePath)
        {
            try
            {
                if (NeedTransition())
                {
                    DTO.Process.Configuration.SystemSettingNotify notify = new DTO.Process.Configuration.SystemSettingNotify();
                    notify.ConfigureType = type;
                    notify.FilePath = filePath;
                    notify.StrXML = xml;
                    notify.NotifyType = DTO.Process.Configuration.SystemSettingNotifyType.Save;

                    Send(notify);
                }
                else
                {
                    Configuration.ConfigureFile.SaveXML(xml, filePath);
                }
                // true is the only value returned; any failure throws instead.
                return true;
            }
            catch (System.Exception ex)
            {
                Common.WXLog.Error("保存XML失败", ex);
                throw new Configuration.ConfigurationException("保存XML失败", ex);
            }
        }

        /// <summary>
        /// Decides the routing for every method in this class and in CommonConfig and RPTempFile.
        /// Returning false sends all of them down their local branch, and the CommonConfig
        /// overloads that need the remote path throw.
        /// </summary>
        internal static bool NeedTransition()
        {
            return false;
        }

        /// <summary>
        /// Synchronous exchange on the Configuration channel: a false Status throws, and the
        /// payload is cast to ConfigurationNotifyResult, throwing InvalidCastException if it is
        /// another type.
        /// </summary>
        internal static DTO.Process.Configuration.ConfigurationNotifyResult Send(DTO.Process.Configuration.ConfigurationNotify notify)
        {
            Util.Communication.CommunicationData notifyData = new Util.Communication.CommunicationData(notify);
            Util.Communication.CommunicationData resultData = Common.Locator.ServiceLocator.GetInstance<Common.Locator.ICommunicationFacade>().Send(Common.Locator.CommunicationID.Configuration,
                                                                                                                                                     notifyData);

            if (resultData.Status == false)
            {
                throw new Configuration.ConfigurationException("XML通讯失败");
            }
            else
            {
                return (DTO.Process.Configuration.ConfigurationNotifyResult)resultData.TransferData;
            }
        }

        /// <summary>
        /// Asynchronous send used for temp-file removal requests; the status is not checked here,
        /// and the reply goes only to asyncDelegate.
        /// </summary>
        internal static void SendAsync(DTO.Process.Configuration.ConfigurationNotify notify, Util.Communication.ClientASyncReceivedDelegate asyncDelegate)
        {
            Util.Communication.CommunicationData notifyData = new Util.Communication.CommunicationData(notify);
            Common.Locator.ServiceLocator.GetInstance<Common.Locator.ICommunicationFacade>().SendASync(Common.Locator.CommunicationID.Configuration,
                                                                                                       notifyData,
                                                                                                       asyncDelegate);
        }

        /// <summary>
        /// Overload for SystemSettingNotify with the same status check, casting the payload to
        /// SystemSettingNotifyResult.
        /// </summary>
        internal static DTO.Process.Configuration.SystemSettingNotifyResult Send(DTO.Process.Configuration.SystemSettingNotify notify)
        {
            Util.Communication.CommunicationData notifyData = new Util.Communication.CommunicationData(notify);
            Util.Communication.CommunicationData resultData = Common.Locator.ServiceLocator.GetInstance<Common.Locator.ICommunicationFacade>().Send(Common.Locator.CommunicationID.Configuration,
                                                                                                                                                     notifyData);
            if (resultData.Status == false)
            {
                throw new Configuration.ConfigurationException("CommonConfig通讯失败");
            }
            else
            {
                return (DTO.Process.Configuration.SystemSettingNotifyResult)resultData.TransferData;
            }
        }
    }
}
