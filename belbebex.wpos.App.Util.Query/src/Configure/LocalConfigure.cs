/*
 * Per-instance configuration built from a connection string plus either ready-made class mappings
 * or an XML string, always with the System.Data.SqlClient dialect. It keeps its own Guid-keyed
 * session table, with access serialized by locking on the instance.
 */
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using System.Collections.Generic;
using System;

namespace belbebex.wpos.App.Util.Query.Configure
{
	internal class LocalConfigure : POEnvironment
	{
		private PO_Class[] poClass;
		private Dialect dialect;

		private Dictionary<Guid,Session> sessionTable;

    public PO_Class[] PO_Class
    {
      get { return this.poClass; }
    }
    public Dialect Dialect
    {
      get { return this.dialect; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Session GetSessionByID(Guid sessionID)
    {
      // Returns null rather than throwing when the id is absent.
      if (this.sessionTable.ContainsKey(sessionID))
      {
        return this.sessionTable[sessionID];
      }

      return null;
    }

		#region 构造器
    public LocalConfigure(string connstr, PO_Class[] poClass)
		{
      this.poClass = poClass;
			// The provider is fixed, so Dialect.buildDialect always returns a SqlDialect here.
			this.dialect = Dialect.buildDialect(connstr,"System.Data.SqlClient");
			
			this.sessionTable = new Dictionary<Guid,Session>();
    }

    public LocalConfigure(string connstr, string XML)
    {
      // XML is parsed as text, not read from a file path.
      this.poClass = ConfigureReader.readConfiguraion(XML);
      this.dialect = Dialect.buildDialect(connstr, "System.Data.SqlClient");

      this.sessionTable = new Dictionary<Guid, Session>();    
    }

		#endregion
		#region 注册和反注册Session
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
		public void RegistSession(Guid sessionID,Session session)
		{
      // Re-registering an id overwrites the earlier session; unregistering an unknown id leaves
      // the table unchanged.
      this.sessionTable[sessionID] = session;
		}
		/// <summary>
		/// 反注册Session
		/// </summary>
		/// <param name="sessionID">SessionID</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void UnregistSession(Guid sessionID)
		{
      this.sessionTable.Remove(sessionID);
		}

		#endregion
	}
}
