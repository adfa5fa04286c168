/*
 * Reads and writes named entries in the shared COMMON configuration document, either by sending a
 * load or save notification through the communication facade or by walking the local XML directly.
 * Every public method first asks WXXMLFile.NeedTransition which path applies. The overloads
 * without appName stamp requests with the current process symbol and only succeed when it returns
 * true. The appName overloads edit or read the local file, and GetNode also uses the remote path
 * when it is required. Entries are keyed by application name, the fixed user ID "Common", a
 * CommonConfigType section and a Name attribute, and every failure is logged and rethrown as a
 * ConfigurationException wrapping the cause.
 */
using System;

namespace belbebex.wpos.App.Profile
{
    /// <summary>
    /// Holds no mutable state; the only shared value is the constant user ID, which every request
    /// and every local lookup pins to "Common".
    /// </summary>
    public static class CommonConfig
    {
        /// <summary>
        /// 共通用户ID
        /// </summary>
        private const string COMMONUSERID = "Common";

        /// <summary>
        /// 取得公共配置文件的当前进程内容（只有当前进程允许调用）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetNode(CommonConfigType type, string name)
        {
            // Logs entry with the arguments; the matching MethodEnd in the finally runs on both
            // the return and the throw paths.
            Common.Log.Instance.MethodStart(System.Reflection.MethodBase.GetCurrentMethod(),
                                            type,
                                            name);
            try
            {
                // Only the remote path can answer here. The notify names the caller by
                // CurrentProcessSymbol rather than an explicit application name, and names the
                // section by the enum's text, e.g. CommonConfigType.Forms becomes "Forms".
                if (WXXMLFile.NeedTransition())
                {
                    DTO.Process.Configuration.CommonConfigurationNotify notify = new DTO.Process.Configuration.CommonConfigurationNotify();

                    notify.APPName = Common.Locator.ServiceLocator.CurrentApplication.CurrentProcessSymbol.ToString();
                    notify.Name = name;

                    notify.NotifyType = DTO.Process.Configuration.CommonConfigurationNotifyType.Load;

                    notify.ConfigType = type.ToString();
                    notify.UserID = COMMONUSERID;

                    // Send throws when the facade reports a failed status, so result.Node is only
                    // read after a successful exchange.
                    DTO.Process.Configuration.CommonConfigurationNotifyResult result = Send(notify);

                    return result.Node;
                }

                // Reached when NeedTransition is false; it is caught by the catch below, so the
                // caller receives a ConfigurationException with the generic message whose
                // InnerException carries this specific one.
                throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败，方法调用错误【当前进程是Transition】。");
            }
            catch (Exception ex)
            {
                // Logs before rewrapping; any exception, including those thrown on purpose inside
                // the try, leaves as a new ConfigurationException with the original as
                // InnerException.
                Common.WXLog.Error("获取CommonConfig配置文件[GetNode]失败", ex);
                throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败", ex);
            }
            finally
            {
                Common.Log.Instance.MethodEnd(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 取得公共配置文件节点(从配置文件直接获取)
        /// </summary>
        /// <param name="appName">APP名称</param>
        /// <param name="type">类型</param>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public static string GetNode(string appName, CommonConfigType type, string name)
        {
            Common.Log.Instance.MethodStart(System.Reflection.MethodBase.GetCurrentMethod(),
                                            appName,
                                            type,
                                            name);
            try
            {
                // Sends the same remote request as the other overload, except that the caller
                // chooses the application name; when no transition is needed this method reads the
                // local file instead of failing.
                if (WXXMLFile.NeedTransition())
                {
                    DTO.Process.Configuration.CommonConfigurationNotify notify = new DTO.Process.Configuration.CommonConfigurationNotify();

                    notify.APPName = appName;
                    notify.Name = name;

                    notify.NotifyType = DTO.Process.Configuration.CommonConfigurationNotifyType.Load;

                    notify.ConfigType = type.ToString();
                    notify.UserID = COMMONUSERID;

                    DTO.Process.Configuration.CommonConfigurationNotifyResult result = Send(notify);

                    return result.Node;
                }

                // Reads the COMMON document straight from ConfigureFile, not through
                // WXXMLFile.GetRoot, so this branch never goes remote; the string is parsed afresh
                // on every call and nothing is cached here.
                string root = Configuration.ConfigureFile.GetRoot(Configuration.ConfigureFileType.COMMON);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(root);

                // Expected shape: a Settings root whose children carry ApplicationName and UserID
                // attributes and hold one section element per CommonConfigType, whose children
                // carry a Name attribute. If there is no Settings root, SelectSingleNode returns
                // null and the ChildNodes access throws, which the catch wraps.
                System.Xml.XmlNodeList systems = doc.SelectSingleNode("Settings").ChildNodes;
                System.Xml.XmlElement theNode = null;
                foreach (System.Xml.XmlNode system in systems)
                {
                    // Comment nodes are skipped; any other non-element node type makes the cast
                    // below throw InvalidCastException, which the catch wraps.
                    if (system.NodeType != System.Xml.XmlNodeType.Comment)
                    {
                        System.Xml.XmlElement systemNode = (System.Xml.XmlElement)system;
                        // GetAttribute yields an empty string for an absent attribute, so an
                        // element lacking ApplicationName or UserID never matches a non-empty
                        // appName or "Common".
                        if (systemNode.GetAttribute("ApplicationName") == appName && systemNode.GetAttribute("UserID") == COMMONUSERID)
                        {
                            // The section is looked up by the enum name, e.g. "Components"; if the
                            // matching system element lacks it, SelectSingleNode returns null and
                            // ChildNodes throws NullReferenceException, which surfaces wrapped.
                            System.Xml.XmlNodeList typeConfigList = system.SelectSingleNode(type.ToString()).ChildNodes;
                            foreach (System.Xml.XmlNode typeConfig in typeConfigList)
                            {
                                if (typeConfig.NodeType != System.Xml.XmlNodeType.Comment)
                                {
                                    System.Xml.XmlElement typeConfigNode = (System.Xml.XmlElement)typeConfig;
                                    // The first element whose Name equals name wins; later
                                    // duplicates in the same section are ignored.
                                    if (typeConfigNode.GetAttribute("Name") == name)
                                    {
                                        theNode = typeConfigNode;
                                        break;
                                    }
                                }
                            }

                            // Leaves the outer loop only once an entry is found; if a matching
                            // system element has no such Name, the search continues with later
                            // system elements carrying the same ApplicationName and UserID.
                            if (theNode != null) { break; }
                        }
                    }
                }

                // No match anywhere, including an empty Settings root, ends here with a message
                // naming the app, section and component, which the catch then wraps.
                if (theNode == null)
                {
                    throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败，未取得当前用户节点配置：【AppName=" + appName + "】，【Type=" + type.ToString() + "】，【ComponentName=" + name + "】");
                }
                else
                {
                    // OuterXml includes the matched element's own tag and attributes, e.g. <X
                    // Name="A">…</X>, whereas the local SetNode replaces only the inner content.
                    return theNode.OuterXml;
                }
            }
            catch (Exception ex)
            {
                Common.WXLog.Error("获取CommonConfig配置文件[GetNode]失败", ex);
                throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败", ex);
            }
            finally
            {
                Common.Log.Instance.MethodEnd(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 保存指定公共配置
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="saveNode"></param>
        public static void SetNode(CommonConfigType type, string name, string saveNode)
        {
            Common.Log.Instance.MethodStart(System.Reflection.MethodBase.GetCurrentMethod(),
                                            type,
                                            name,
                                            saveNode);
            // A null saveNode returns silently before the try, so no request is sent and MethodEnd
            // is not logged for that call.
            if (saveNode == null) { return; }
            try
            {
                // Only the remote path saves here; the notify carries the node text with the Save
                // type, and the reply is not inspected beyond the status check Send performs.
                if (WXXMLFile.NeedTransition())
                {
                    DTO.Process.Configuration.CommonConfigurationNotify notify = new DTO.Process.Configuration.CommonConfigurationNotify();

                    notify.APPName = Common.Locator.ServiceLocator.CurrentApplication.CurrentProcessSymbol.ToString();
                    notify.Name = name;

                    notify.NotifyType = DTO.Process.Configuration.CommonConfigurationNotifyType.Save;

                    notify.ConfigType = type.ToString();
                    notify.UserID = COMMONUSERID;
                    // saveNode is already a string, so ToString returns the same content.
                    notify.Node = saveNode.ToString();

                    Send(notify);
                }
                else
                {
                    // Reached when NeedTransition is false; like the GetNode counterpart, it is
                    // caught and rewrapped below.
                    throw new Configuration.ConfigurationException("设置CommonConfig配置文件[SetNode]失败，方法调用错误【当前进程是Transition】。");
                }
            }
            catch (Exception ex)
            {
                Common.WXLog.Error("设置CommonConfig配置文件[SetNode]失败", ex);
                throw new Configuration.ConfigurationException("设置CommonConfig配置文件[SetNode]失败", ex);
            }
            finally
            {
                Common.Log.Instance.MethodEnd(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 保存指定公共配置
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="saveNode"></param>
        public static void SetNode(string appName, CommonConfigType type, string name, string saveNode)
        {
            // Here the null check precedes MethodStart, so a null saveNode leaves neither an entry
            // nor an exit log.
            if (saveNode == null) { return; }
            Common.Log.Instance.MethodStart(System.Reflection.MethodBase.GetCurrentMethod(),
                                            appName,
                                            type,
                                            name,
                                            saveNode);

            try
            {
                // This overload edits the local file, so it refuses when requests must go remote;
                // the refusal is rewrapped by the catch.
                if (WXXMLFile.NeedTransition())
                {
                    throw new Configuration.ConfigurationException("设置CommonConfig配置文件[SetNode]失败，方法调用错误【当前进程非Transition】。");
                }

                // Finds the target with the same search as GetNode(appName, ...): matching
                // ApplicationName and UserID, then the enum-named section, then the first element
                // whose Name equals name.
                string root = Configuration.ConfigureFile.GetRoot(Configuration.ConfigureFileType.COMMON);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(root);

                System.Xml.XmlNodeList systems = doc.SelectSingleNode("Settings").ChildNodes;
                System.Xml.XmlElement theNode = null;
                foreach (System.Xml.XmlNode system in systems)
                {
                    if (system.NodeType != System.Xml.XmlNodeType.Comment)
                    {
                        System.Xml.XmlElement systemNode = (System.Xml.XmlElement)system;
                        if (systemNode.GetAttribute("ApplicationName") == appName && systemNode.GetAttribute("UserID") == COMMONUSERID)
                        {
                            System.Xml.XmlNodeList typeConfigList = system.SelectSingleNode(type.ToString()).ChildNodes;
                            foreach (System.Xml.XmlNode typeConfig in typeConfigList)
                            {
                                if (typeConfig.NodeType != System.Xml.XmlNodeType.Comment)
                                {
                                    System.Xml.XmlElement typeConfigNode = (System.Xml.XmlElement)typeConfig;
                                    if (typeConfigNode.GetAttribute("Name") == name)
                                    {
                                        theNode = typeConfigNode;
                                        break;
                                    }
                                }
                            }

                            if (theNode != null) { break; }
                        }
                    }
                }

                // With no match, nothing is modified or saved.
                if (theNode == null)
                {
                    throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败，未取得当前用户节点配置：【AppName=" + appName + "】，【Type=" + type.ToString() + "】，【ComponentName=" + name + "】");
                }
                else
                {
                    // Replaces only the element's children and text, keeping its tag and Name
                    // attribute; saveNode must parse as an XML fragment in this context, or the
                    // setter throws before anything is saved.
                    theNode.InnerXml = saveNode;
                    // Writes the entire re-serialized document, not just the changed entry, back
                    // through ConfigureFile.SaveRoot; this must follow the InnerXml edit, since
                    // the saved text is taken from doc at this point.
                    Configuration.ConfigureFile.SaveRoot(Configuration.ConfigureFileType.COMMON, doc.OuterXml);
                }
            }
            catch (Exception ex)
            {
                Common.WXLog.Error("获取CommonConfig配置文件[GetNode]失败", ex);
                throw new Configuration.ConfigurationException("获取CommonConfig配置文件[GetNode]失败", ex);
            }
            finally
            {
                Common.Log.Instance.MethodEnd(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 判断组件配置是否已经存在
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static bool HasInitialized(string fileType)
        {
            Common.Log.Instance.MethodStart(System.Reflection.MethodBase.GetCurrentMethod(), fileType);
            try
            {
                // Answered only from the local store; when requests must go remote this throws,
                // and the catch rewraps it.
                if (WXXMLFile.NeedTransition())
                {
                    throw new Configuration.ConfigurationException("判断组件配置是否已经存在[HasInitlized]失败，方法调用错误【当前进程非Transition】。");
                }

                // Delegates to ConfigureFile.HasInitlized with the file type string unchanged.
                return Configuration.ConfigureFile.HasInitlized(fileType);
            }
            catch (Exception ex)
            {
                Common.WXLog.Error("判断组件配置是否已经存在[HasInitlized]失败", ex);
                throw new Configuration.ConfigurationException("判断组件配置是否已经存在[HasInitlized]失败", ex);
            }
            finally
            {
                Common.Log.Instance.MethodEnd(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Synchronous round trip: wraps the notify in CommunicationData, sends it on the
        /// Configuration channel of the ICommunicationFacade resolved from ServiceLocator, and
        /// casts the reply payload. A false Status throws, and a payload of another type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        internal static DTO.Process.Configuration.CommonConfigurationNotifyResult Send(DTO.Process.Configuration.CommonConfigurationNotify notify)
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
                return (DTO.Process.Configuration.CommonConfigurationNotifyResult)resultData.TransferData;
            }
        }

        /// <summary>
        /// Fire-and-forget variant: the reply, including any failed status, goes only to
        /// asyncDelegate and is not checked here.
        /// </summary>
        internal static void SendAsync(DTO.Process.Configuration.CommonConfigurationNotify notify, Util.Communication.ClientASyncReceivedDelegate asyncDelegate)
        {
            Util.Communication.CommunicationData notifyData = new Util.Communication.CommunicationData(notify);
            Common.Locator.ServiceLocator.GetInstance<Common.Locator.ICommunicationFacade>().SendASync(Common.Locator.CommunicationID.Configuration,
                                                                                                       notifyData,
                                                                                                       asyncDelegate);
        }
    }

    /// <summary>
    /// Member names are used verbatim through ToString, both as the remote ConfigType and as the
    /// section element name in the local XML, so renaming a member changes which section is read or
    /// written.
    /// </summary>
    public enum CommonConfigType
    {
        Components,
        Forms,
    }
}
