/*
 * Opens database sessions for a persistence layer that maps configured classes (PO_Class) to
 * tables. SessionFactory chooses either the process-wide GlobalConfigure or a LocalConfigure built
 * from a connection string plus an XML path or a class array. OpenSession gives each Session a
 * fresh Guid, and the Session registers itself with that environment. A Session holds the
 * connection and the current transaction and creates PO objects bound to its environment and id.
 * Close must be called to dispose the transaction, close the connection and unregister the
 * session. PO_Class and its parts describe the columns, types, flags and named methods used to
 * build SQL, and PO_DataType reduces types to three comparison categories.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Schema;
using System.Data;
using System.Data.Common;
using log4net;
using belbebex.wpos.App.Util.Query.Configure;
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using System.Data.SqlClient;
using System.Web;

namespace belbebex.wpos.App.Util.Query
{
	#region 数据类型
	/// <summary>
	/// 支持的基础类型。
	/// </summary>
	public class PO_DataType
	{
		/// <summary>
		/// The numeric values matter because getType parses by member name or by number.
		/// "TYPE_DATE" and "7" both give TYPE_DATE.
		/// </summary>
		public enum types { TYPE_INTEGER = 0, TYPE_DOUBLE = 1, TYPE_FLOAT = 2, TYPE_LONG = 3, TYPE_STRING = 4, TYPE_CHAR = 5, TYPE_BYTE = 6, TYPE_DATE = 7 };

		/// <summary>
		/// These strings are compared with case-sensitive Equals, so a caller must pass exactly
		/// this casing. For example "system.int32" does not match and getSQLDataType throws.
		/// </summary>
		internal const  string TYPE_INTEGER = "System.Int32";
		internal const  string TYPE_DOUBLE = "System.Double";
		internal const  string TYPE_FLOAT = "System.Single";
		internal const  string TYPE_LONG = "System.Int64";
		internal const  string TYPE_STRING = "System.String";
		internal const  string TYPE_CHAR = "System.Char";
		internal const  string TYPE_BYTE = "System.Byte";
		internal const  string TYPE_DATE = "System.DateTime";

		/// <summary>
		/// Enum.Parse here is case-sensitive. Any name it rejects, including a null name, falls
		/// back to TYPE_STRING instead of raising an error. So "type_date" is stored as a string
		/// type.
		/// </summary>
		internal static types getType(string name)
		{
			try
			{
				return (types)Enum.Parse(typeof(types), name);
			}
			catch
			{
				return types.TYPE_STRING;
			}
		}

		/// <summary>
		/// Collapses a full CLR type name into a comparison category: 0 for string-like, 1 for
		/// numeric, 2 for date. For example "System.Int64" gives 1. Any other name throws
		/// QueryException.
		/// </summary>
		internal static int getSQLDataType(string strTypeName)
		{
			if (strTypeName.Equals(TYPE_STRING) || strTypeName.Equals(TYPE_CHAR) || strTypeName.Equals(TYPE_BYTE))
			{
				return 0;
			}
			else if (strTypeName.Equals(TYPE_INTEGER) || strTypeName.Equals(TYPE_DOUBLE) || strTypeName.Equals(TYPE_FLOAT) || strTypeName.Equals(TYPE_LONG))
			{
				return 1;
			}
			else if (strTypeName.Equals(TYPE_DATE))
			{
				return 2;
			}
			throw new QueryException("类型<" + strTypeName + ">不能写入SQL进行比较！");
		}
		/// <summary>
		/// Uses the same 0/1/2 mapping as the string overload. Every named member of types is
		/// covered, so the throw is reached only for an integer cast to types that has no member.
		/// </summary>
		internal static int getSQLDataType(types type)
		{
			if (type == types.TYPE_STRING || type == types.TYPE_CHAR || type == types.TYPE_BYTE)
			{
				return 0;
			}
			else if (type == types.TYPE_INTEGER || type == types.TYPE_DOUBLE || type == types.TYPE_FLOAT || type == types.TYPE_LONG)
			{
				return 1;
			}
			else if (type == types.TYPE_DATE)
			{
				return 2;
			}
			throw new QueryException("类型<" + type + ">不能写入SQL进行比较！");
		}
	}
	#endregion
}

namespace belbebex.wpos.App.Util.Query.Configure
{
	/// <summary>
	/// The contract shared by the global and local configurations: the class definitions, the SQL
	/// dialect, and a registry of live sessions keyed by Guid.
	/// </summary>
	internal interface POEnvironment
	{
		PO_Class[] PO_Class { get; }
		Dialect Dialect { get; }
		Session GetSessionByID(Guid sessionID);
		void RegistSession(Guid sessionID, Session session);
		void UnregistSession(Guid sessionID);
	}
}

namespace belbebex.wpos.App.Util.Query
{
	/// <summary>
	///会话 类简述
	/// </summary>
	/// <remarks>
	///类详细描述
	/// <auto:CodeRefer Class="Session" Target="Web" />
	/// </remarks>
	public class Session
	{
		#region 数据成员
		
		private POEnvironment environment;
		private Guid sessionID;
		#region Session与数据库事务状态相关
		/// <summary>
		/// The setter is public, so a caller can swap the connection. Close calls Close on whatever
		/// connection is held at that moment and then sets the field to null.
		/// </summary>
		private DbConnection _conn;
        public DbConnection Connection
		{
			get { return _conn; }
			set { _conn = value; }
		}
		private Dialect _dialect;
		/// <summary>
		/// Stays null until BeginTransaction is called. Commit and RollBack dereference it
		/// directly, so calling either one first throws NullReferenceException.
		/// </summary>
		private DbTransaction _transaction;
		internal DbTransaction Transaction
		{
			get { return _transaction; }
		}
		internal Dialect Dialect
		{
			get { return _dialect; }
			set { _dialect = value; }
		}
		#endregion
		#endregion
		#region 构建器
		/// <summary>
		/// 通过环境变量创建Session
		/// </summary>
		/// <param name="sessionID"></param>
		/// <param name="environment"></param>
		internal Session(Guid sessionID, POEnvironment environment)
		{
			// The connection comes from the dialect of the environment. Registration happens last,
			// after every field is set, so the registry never holds a half-built session.
			this.sessionID = sessionID;
			this.Dialect = environment.Dialect;
			this.Connection = environment.Dialect.getConnection();
			this.environment = environment;
			//为当前会话登记Session
			environment.RegistSession(sessionID, this);
		}
		/// <summary>
		/// This constructor gets no connection and is not registered. sessionID keeps Guid.Empty,
		/// and that id is what CreatePO and Close pass on.
		/// </summary>
		internal Session(POEnvironment environment)
		{
			this.environment = environment;
			this.Dialect = environment.Dialect;
		}
		#endregion
		#region 数据操作
		/// <summary>
		///构建重载查询
		/// </summary>
		/// <param name="strClassName"></param>
		/// <param name="strParaName"></param>
		/// <param name="conditions"></param>
		/// <returns></returns>
		public List<PO> Query(string strClassName, string strParaName, IQueryCondition[] conditions)
		{
			// The PO built here serves only as the receiver for query. The result list comes
			// entirely from PO.query for the given class, parameter name and conditions.
			PO poSample = CreatePO(strClassName);
			return poSample.query(strClassName, strParaName, conditions);
		}
		#endregion
		#region 本地事务管理
		/// <summary>
		/// 开启本地事务
		/// </summary>
		public void BeginTransaction()
		{
			// Keeps the transaction so that Commit, RollBack and Close can act on it.
			// DbConnection.BeginTransaction needs an open connection.
			_transaction = this.Connection.BeginTransaction();
		}

		/// <summary>
		/// 回滚事务
		/// </summary>
		public void RollBack()
		{
            // After a rollback or a commit the field still refers to the finished transaction.
            // Close disposes it later.
            _transaction.Rollback();
		}

		/// <summary>
		/// 提交事务
		/// </summary>
		public void Commit()
		{
			_transaction.Commit();
		}

		/// <summary>
		/// 开启本地事务并指定独立级别
		/// </summary>
		/// <param name="level">独立级别</param>
		public void BeginTransaction(IsolationLevel level)
		{
			_transaction = this.Connection.BeginTransaction(level);
		}
		#endregion
		#region 创建当前环境下的新PO
		public PO CreatePO(string poName)
		{
            // The new PO receives the environment and this session's id, not the Session object
            // itself.
            return new PO(environment, sessionID, poName);
		}

		public PO CreatePO(string poName, IDataObject data)
		{
            // Builds the PO of the named class through PO.readDataObject from the values held by
            // the data object.
            return PO.readDataObject(environment, sessionID, poName, data);
		}

		public PO CreatePO(PO_Class po_class)
		{
            return new PO(environment, sessionID, po_class);
		}
		#endregion
		#region 回收本地资源
		/// <summary>
		/// 释放本地资源
		/// </summary>
		public void Close()
		{
			// Order of cleanup: clear the dialect, dispose any transaction, close and drop the
			// connection, then remove the session from the environment registry. UnregistSession
			// runs even when no connection was held.
			Dialect = null;
			if (_transaction != null)
			{
				_transaction.Dispose();
			}
			if (this.Connection!=null)
			{
				this.Connection.Close();
				this.Connection = null;
			}
			environment.UnregistSession(sessionID);
		}
		#endregion
	}
	/// <summary>
	///跨会话表操作 类简述
	/// </summary>
	/// <remarks>
	///类详细描述
	/// <auto:CodeRefer Class="SessionFactory" Target="Web" />
	/// </remarks>
	public class SessionFactory
	{
		#region ConfigInfo
		/// <summary>
		/// This is evaluated on each access. A global factory therefore always reads the current
		/// GlobalConfigure instance, while a local factory uses the instance built in its
		/// constructor.
		/// </summary>
		internal POEnvironment Environment
		{
			get
			{
				if (IsUsingGlobal)
					return GlobalConfigure.GetInstance();

				return localEnvironment;
			}
		}

		private POEnvironment localEnvironment;


		/// <summary>
		/// Defaults to true. Only the two constructors that take a connection string switch the
		/// factory to a local environment.
		/// </summary>
		private bool IsUsingGlobal = true;
		#endregion
		#region 构建器
		private SessionFactory()
		{
			IsUsingGlobal = true;
		}
		private SessionFactory(string connStr, string xmlConfig)
		{
			IsUsingGlobal = false;
			localEnvironment = new LocalConfigure(connStr, xmlConfig);
		}
		private SessionFactory(string connStr, PO_Class[] poClass)
		{
			IsUsingGlobal = false;
			localEnvironment = new LocalConfigure(connStr, poClass);
		}

		/// <summary>
		/// 构建Session工厂
		/// </summary>
		/// <returns>会话工厂</returns>
		public static SessionFactory BuildSessionFactory()
		{
			return new SessionFactory();
		}

		/// <summary>
		/// 构建Session工厂（跨会话脱离WEB配置）
		/// </summary>
		/// <param name="connStr">连接连接字符串</param>
		/// <param name="xmlConfig">概念模型的绝对路径</param>
		/// <returns>会话工厂</returns>
		public static SessionFactory BuildSessionFactory(string connStr, string xmlConfig)
		{
			return new SessionFactory(connStr, xmlConfig);
		}

		/// <summary>
		/// 构建Session工厂（跨会话脱离WEB配置）
		/// </summary>
		/// <param name="connStr">连接连接字符串</param>
		/// <param name="poClass">POClass数组</param>
		/// <returns>会话工厂</returns>
		public static SessionFactory BuildSessionFactory(string connStr, PO_Class[] poClass)
		{
			return new SessionFactory(connStr, poClass);
		}
		#endregion
		#region 访问器
		/// <summary>
		/// 开启Session
		/// </summary>
		/// <returns>Session实例</returns>
		public Session OpenSession()
		{
			// Each call creates a new Guid, and through the Session constructor a new connection
			// and a registry entry. The caller owns the session and must Close it.
			return new Session(GenerateGUIDforSession(), Environment);
		}
		/// <summary>
		/// 返回指定POClass的模型信息
		/// </summary>
		/// <param name="POClassName"></param>
		/// <returns></returns>
		public PO_Class GetPODefinition(string POClassName)
		{
			// A linear scan with case-sensitive string equality. With duplicate names the first
			// definition wins, and an unknown name throws QueryException.
			foreach (PO_Class po in Environment.PO_Class)
			{
				if (po.name == POClassName)
					return po;
			}
			throw new QueryException("POClass未定义：" + POClassName);
		}
		#endregion
		#region 其他定义
		private Guid GenerateGUIDforSession()
		{
			return Guid.NewGuid();
		}
		#endregion
	}
}


namespace belbebex.wpos.App.Util.Query.Structure
{
	/// <summary>
	/// 对应web.config或query.config中标签PO_Class的内部元素
	/// </summary>
	public sealed class PO_Class
	{
		#region 基本信息

		#region 名称和表名
		public string name { get; set; }
		public string table { get; set; }
		#endregion

		#region 操作描述
		private bool _dynamic_Update;
		public bool dynamic_Update { get { return _dynamic_Update; } set { _dynamic_Update = value; } }
		private bool _dynamic_Insert;
		public bool dynamic_Insert { get { return _dynamic_Insert; } set { _dynamic_Insert = value; } }
		#endregion

		#region 构成元素
		public PO_ID id { get; set; }
		public PO_Property[] property { get; set; }
		public PO_Method[] method { get; set; }
		#endregion
		#endregion
		#region 内部专用

		#region 计算SQL参数中出现的参数类型数组
		/// <summary>
		/// 计算SQL参数中出现的参数类型数组
		/// </summary>
		/// <returns>参数类型数组</returns>
		internal PO_DataType.types[] getFieldTypes()
		{
			// Order is id first, then properties in declared order, the same as GetFields and
			// getColumns. Index i therefore refers to the same member in all three arrays. For an
			// id ID with properties Name and Age, the fields are ID, Name, Age.
			List<PO_DataType.types> result = new List<PO_DataType.types>();
			if (id != null)
			{
				result.Add(id.type);
			}
			if (property != null)
			{
				for (int i = 0; i < property.Length; i++)
				{
					result.Add(property[i].type);
				}
			}
			return result.ToArray();
		}
		#endregion

		#region 计算插入所涉及列名
		/// <summary>
		/// 计算插入所涉及列名
		/// </summary>
		/// <returns>列名数组</returns>
		internal string[] getInsertColumns()
		{
			// A class with no properties (only an id) has no insert columns: null, as from
			// getInsertFields. The other insert and update helpers do not check property for null.
			if (property == null) return null;
			// Only properties with insertFlag set are taken, and the id is never included.
			// getInsertFields and getInsertFieldTypes filter the same way in the same order, so
			// the three insert arrays line up by index.
			List<string> result = new List<string>();
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].insertFlag)
					result.Add(property[i].column);
			}
			return result.ToArray();
		}
		#endregion

		#region 计算所有字段名
		internal string[] GetFields()
		{
			List<string> result = new List<string>();
			if (id != null)
			{
				result.Add(id.name);
			}
			if (property != null)
			{
				int length = property.Length;
				for (int i = 0; i < length; i++)
				{
					result.Add(property[i].name);
				}
			}
			return result.ToArray();
		}
		#endregion

		#region 计算所有列名
		internal string[] getColumns()
		{
			List<string> result = new List<string>();
			if (id != null)
			{
				result.Add(id.column);
			}
			if (property != null)
			{
				int length = property.Length;
				for (int i = 0; i < length; i++)
				{
					result.Add(property[i].column);
				}
			}
			return result.ToArray();
		}
		#endregion

		#region 计算内联接插入所涉及字段名
		internal string[] getInsertFields()
		{
			if (property == null) return null;
			List<string> result = new List<string>();
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].insertFlag)
				{
					result.Add(property[i].name);
				}
			}
			return result.ToArray();
		}
		#endregion

		#region 计算内联接插入数据类型
		/// <summary>
		/// Parallel to getInsertColumns and getInsertFields: entry i is the type of the i-th
		/// property that has insertFlag set.
		/// </summary>
		internal PO_DataType.types[] getInsertFieldTypes()
		{
			List<PO_DataType.types> result = new List<PO_DataType.types>();
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].insertFlag)
				{
					result.Add(property[i].type);
				}
			}
			return result.ToArray();
		}
		#endregion

		#region 调用方法的定义
		/// <summary>
		/// Matches on the method name alone and returns the first match, or null when there is no
		/// method list or no match.
		/// </summary>
		internal PO_Method getMethodDescribe(string strInvokeName)
		{
			if (method == null)
				return null;
			for (int i = 0; i < method.Length; i++)
			{
				if (method[i].name.Equals(strInvokeName))
				{
					return method[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Both name and param must match exactly. Unlike the one-argument overload, a missing
		/// match throws QueryException instead of returning null.
		/// </summary>
		internal PO_Method getMethodDescribe(string strInvokeName, string strParamName)
		{
			if (method == null)
				return null;
			for (int i = 0; i < method.Length; i++)
			{
				if (method[i].name.Equals(strInvokeName) && method[i].param.Equals(strParamName))
				{
					return method[i];
				}
			}
			throw new QueryException("类" + name + "的方法" + strInvokeName + strParamName + "定义不完整。");
		}
		#endregion

		#region 定义属性对应的列和字段
		internal string getPropertyColumnNameByFieldName(string strFieldName)
		{
			// The id is checked before the properties, so a property sharing the id's name is
			// never reached. id must be non-null here.
			if (id.name.Equals(strFieldName))
			{
				return id.column;
			}
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].name.Equals(strFieldName))
				{
					return property[i].column;
				}
			}
			throw new QueryException("类<" + name + ">配置错误,无属性<" + strFieldName + "> 对应的描述");
		}

		/// <summary>
		/// Uses the same lookup order as getPropertyColumnNameByFieldName: id first, then
		/// properties. An unknown field name throws QueryException.
		/// </summary>
		internal PO_DataType.types getPropertyTypeNameByFieldName(string strFieldName)
		{
			if (id.name.Equals(strFieldName))
			{
				return id.type;
			}
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].name.Equals(strFieldName))
				{
					return property[i].type;
				}
			}
			throw new QueryException("类<" + name + ">配置错误,无属性<" + strFieldName + "> 对应的描述");
		}
		#endregion

		#region 计算更新所涉及的列名
		internal string[] getUpdateColumns()
		{
			// Only properties with updateFlag set are included, and the id is excluded. The result
			// lines up by index with getUpdateFields.
			List<string> result = new List<string>();
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].updateFlag)
					result.Add(property[i].column);
			}
			return result.ToArray();
		}
		#endregion

		#region 计算更新所涉及的字段名
		internal string[] getUpdateFields()
		{
			// Parallel to getUpdateColumns: entry i is the property name whose column is entry i
			// there.
			List<string> result = new List<string>();
			for (int i = 0; i < property.Length; i++)
			{
				if (property[i].updateFlag)
					result.Add(property[i].name);
			}
			return result.ToArray();
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// 关于某个域的ID描述（“ID”元素允许ID元素中嵌套的“generator”元素）
	/// </summary>
	public sealed class PO_ID
	{
		#region 基本信息
		public string name { get; set; }
		public PO_DataType.types type { get; set; }
		public string column { get; set; }
		public string initializedVale { get; set; }
		#endregion

		/// <summary>
		/// 获取ID实现类的类名
		/// </summary>
		public string generatorClassName { get; set; }

		/// <summary>
		/// 获取ID实现类的方法名
		/// </summary>
		public string generatorMethod { get; set; }

		/// <summary>
		/// 获取ID实现类的参数
		/// </summary>
		public System.Collections.Hashtable generatorParam { get; set; }
	}
	/// <summary>
	/// 方法名
	/// </summary>
	public sealed class PO_Method
	{
		#region 基本定义
		public string name { get; set; }
		public string param { get; set; }
		public string sql { get; set; }
		public string orderClause { get; set; }
		public PO_QueryKey[] queryKey { get; set; }
		#endregion

	}

	/// <summary>
	/// 描述PO域
	/// </summary>
	public sealed class PO_Property
	{
		#region 基本信息

		public string name { get; set; }
		public string column { get; set; }

		public PO_DataType.types type { get; set; }

		private bool _notNull;
		public bool notNull { get { return _notNull; } set { _notNull = value; } }
		private bool _updateFlag;
		public bool updateFlag { get { return _updateFlag; } set { _updateFlag = value; } }
		private bool _insertFlag;
		public bool insertFlag { get { return _insertFlag; } set { _insertFlag = value; } }

		public string initializedVale { get; set; }
		#endregion
		#region 定义选项
		private bool _canBeFiltered;
		public bool canBeFiltered { get { return _canBeFiltered; } set { _canBeFiltered = value; } }
		private bool _isShown;
		public bool isShown { get { return _isShown; } set { _isShown = value; } }
		#endregion
	}
	/// <summary>
	/// Descriptor for dynamic query condition
	/// </summary>
	public sealed class PO_QueryKey : IQueryCondition
	{
		/// <summary>
		/// Backs the OPType property. It is internal so that code in the same assembly can read the
		/// operator directly.
		/// </summary>
		internal OPCode.Types opCode;

		#region IQueryCondition
		/// <summary>
		/// Each IQueryCondition property is an alias over an entity property: ShowName for
		/// showName, DataType for iType, KeyName for name. Writing through either name changes the
		/// same value.
		/// </summary>
		public string ShowName
		{
			get { return showName; }
			set { showName = value; }
		}
		public int DataType
		{
			get { return iType; }
			set { iType = value; }
		}
		public String KeyName
		{
			get { return name; }
			set { name = value; }
		}
		/// <summary>
		/// Reads and writes the opCode field, so the operator set through the interface is the one
		/// internal code sees.
		/// </summary>
		public OPCode.Types OPType
		{
			get { return opCode; }
			set { opCode = value; }
		}
		#endregion
		#region 实体描述
		public string name { get; set; }
		public string showName { get; set; }

		/// <summary>
		/// 数据类型 －1 字符 1数字 2日期
		/// </summary>
		public int iType { get; set;}
		public string column { get; set; }
		public string sqlRL { get; set; }
		#endregion
		public String[] Condition { get; set; }
	}
}


namespace belbebex.wpos.App.Util.Query.Web
{
	public class RegistModule : IHttpModule
	{
		#region IHttpModule 成员

		public void Dispose()
		{
		}

		/// <summary>
		/// Hooks BeginRequest so that the global configuration is loaded before request code opens
		/// sessions.
		/// </summary>
		public void Init(HttpApplication application)
		{
			application.BeginRequest += new EventHandler(Application_BeginRequest);
		}

		#endregion
		/// <summary>
		/// This runs on every request. The app setting holds a virtual path, which MapPath turns
		/// into a physical file path for GlobalConfigure.GetInstance. If the setting is absent, the
		/// indexer returns null and reading Value throws NullReferenceException.
		/// </summary>
		private void Application_BeginRequest(Object source, EventArgs e)
		{
			HttpApplication application = (HttpApplication)source;
			//配置路径
			System.Configuration.Configuration configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(application.Request.ApplicationPath);
			//在app_sett.config中注册路径后，Project的root目录建立一个 Query.Config
			string configFileURL = configuration.AppSettings.Settings["DorreDex.Query.Configure"].Value;
            string path = application.Server.MapPath(configFileURL);
            GlobalConfigure.GetInstance(path);
		}
		/// <summary>
		/// 静态启动方式
		/// </summary>
		/// <param name="configPath"></param>
        public static void startRegist(string configPath)
        {
            // Loads the global configuration without an HTTP pipeline. The caller supplies a path
            // that GlobalConfigure can read directly.
            GlobalConfigure.GetInstance(configPath);
        }
	}

}


namespace belbebex.wpos.App.Util.Query
{
	/// <summary>
	/// The indexer and GetField/SetField give property-level access by name. GetIDValue returns the
	/// identifier as a string, matching GetByID, which takes one.
	/// </summary>
	public interface IDataObject
	{
		object this[string propertyName] { get; set; }
		void GetByID(string strValue);
		void SetDeleteFlag(bool bFlag);
		object GetField(string strPropertyName);
		string GetIDValue();
		void SetField(string strPropertyName, object objValue);
		string[] GetFields();
	}

	/// <summary>
	/// Describes a single user filter: a field key, an operator, a data-type category and the raw
	/// input values in Condition.
	/// </summary>
	public interface IQueryCondition
	{
		string ShowName { get; set; }//界面上看到的名称
		int DataType { get; set; }//数据类型 －1 字符 1数字 2日期
		String KeyName { get; set; }//高位字段（已确定）
		OPCode.Types OPType { get; set; }//条件类型
		string[] Condition { get; set; } //用户输入的查询参数
	}
}

namespace belbebex.wpos.App.Util.Query.DB
{
    /// <summary>
    /// Result of turning conditions into SQL: a WHERE fragment together with a map of parameter
    /// names to values for binding.
    /// </summary>
    public interface ParseSQL
    {
        /// <summary>
        /// Where子句片段
        /// </summary>
        string WhereCondition { get; }
        /// <summary>
        /// 参数替换表
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> Parameters { get; }
        /// <summary>
        /// 是否被使用
        /// </summary>
        bool IsUsed { get; }
    }
}
