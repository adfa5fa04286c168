/*
 * Abstract reader of query configuration. Its static helpers each build an XMLConfigureReader and
 * forward to it, returning mapped classes from a file path or an XML string, or the connection
 * dialect from a file.
 */
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;


namespace belbebex.wpos.App.Util.Query.Configure
{
	public abstract class ConfigureReader
	{
    public enum types
		{
      Database,
      XML
    }

    public enum DBTypes
    {
      SqlServer,
      Oracle
    }
		
		abstract public PO_Class[] getConfigures(string filename);
		
		abstract public PO_Class[] getConfiguration(string xml);
		
		abstract public Dialect getDialect(string filename); 

		/// <summary>
		/// Parses an XML string rather than a file; see getConfiguration.
		/// </summary>
		public static PO_Class[] readConfiguraion(string strXML)
		{
			ConfigureReader reader = new XMLConfigureReader();	
			return reader.getConfiguration(strXML);
		}


		public static PO_Class[] readConfigures(string configPath)
		{
			ConfigureReader reader = new XMLConfigureReader();	
			return reader.getConfigures(configPath);
		}
		
		public static Dialect readDialect(string configPath)
		{
			ConfigureReader reader = new XMLConfigureReader();	
			return reader.getDialect(configPath);
		}

	}
}
