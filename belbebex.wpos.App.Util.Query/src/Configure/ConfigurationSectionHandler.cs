/*
 * Configuration section handler that returns the section's raw XmlNode unchanged, so callers parse
 * the XML themselves.
 */
using System.Configuration;
using System.Xml;

namespace belbebex.wpos.App.Util.Query.Configure
{
	public class ConfigurationSectionHandler : IConfigurationSectionHandler 
{ 
	public ConfigurationSectionHandler() 
	{ 
	}
	public object Create(object parent, object configContext, XmlNode section) 
{ 
	 return section; 
}
	
}
}
