/*
 * Process-wide configuration holding the mapped classes, the dialect and a table of sessions keyed
 * by Guid. The single instance is built from a config file on the first GetInstance call, and the
 * parameterless GetInstance triggers XMLConfigure.Configure to supply the path from app settings.
 * Static methods marked Synchronized lock on the type and instance methods lock on the instance,
 * so session registration and lookup are serialized.
 */
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Util.Query.Configure
{
	internal class GlobalConfigure : POEnvironment
	{
		static GlobalConfigure m_instance;
		private PO_Class[] poClass;
		private Dialect dialect;
		private Dictionary<Guid,Session> sessionTable;
		private string ConfigPath;

    public Dialect Dialect
    {
      get { return this.dialect; }
    }

    public PO_Class[] PO_Class
    {
      get { return this.poClass; }
    }

		#region 构造器
		/// <summary>
		/// Reads the same file twice, first for the classes and then for the connection dialect;
		/// sessionTable is left unset here and filled in by GetInstance.
		/// </summary>
		private GlobalConfigure(string configPath)
		{
			this.poClass = ConfigureReader.readConfigures(configPath);
		  this.dialect = ConfigureReader.readDialect(configPath);
      this.ConfigPath = configPath;
		}

    /// <summary>
		/// 取得全局环境GlobalConfigure 的实例（根据多个FlatFile来构造）
		/// </summary>
		/// <param name="configPath">配置文件的路径</param>
		/// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public static GlobalConfigure GetInstance(string configPath)
    {
      // Only the first call uses configPath; later calls return the existing instance even when
      // given a different path.
      if (m_instance == null)
        {
          m_instance = new GlobalConfigure(configPath);
          m_instance.sessionTable = new Dictionary<Guid, Session>();
        }
      return m_instance;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public static GlobalConfigure GetInstance()
    {
      if (m_instance == null)
      {
        // XMLConfigure.Configure calls GetInstance(configPath) on this same thread; the lock is
        // re-entrant, so this does not block.
        XMLConfigure.Configure();
      }

      if (m_instance == null)
      {
        throw new QueryException("DorreDex.Query 未配置正确。");        
      }

      return m_instance;
    }
		#endregion
		#region 注册和反注册Session
		/// <summary>
		/// 注册Session
		/// </summary>
		/// <param name="sessionID">SessionID</param>
		/// <param name="session">处理逻辑关系的Session</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void RegistSession(Guid sessionID,Session session)
		{
      // Indexer assignment replaces any session already registered under the same id.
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

		/// <summary>
		/// 根据SessionID 得到 Session
		/// </summary>
		/// <param name="sessionID">SessionID</param>
		/// <returns>与SessionID对应的Session,如果没有与SessionID对应,则返回 null </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Session GetSessionByID(Guid sessionID)
		{
      if (this.sessionTable.ContainsKey(sessionID))
      {
        return this.sessionTable[sessionID];
      }
      
      return null;
		}

		#endregion 

	}
}
