/*
 * Abstract database dialect holding a connection string and provider name, with subclasses
 * supplying connections, commands and parameters. buildDialect is the factory that picks the
 * subclass from the provider name.
 */
using System.Data.Common;
using System.Data.SqlClient;


namespace belbebex.wpos.App.Util.Query.DB
{
	public abstract class Dialect
	{
    private string _connectionString;
    private string _providerName ;

		#region 获得连接

		/// <summary>
		/// 获得连接
		/// </summary>
		/// <returns></returns>
		abstract public DbConnection getConnection();
		#endregion
    #region 创建Command
    abstract public DbCommand createrCommand(string strSQL, DbConnection conn);

    #endregion
		#region 创建参数
    abstract public DbParameter createParameter();

    abstract public DbParameter[] createParameters(int num);
    #endregion
		#region 属性
    private string ProviderName
    {
      set { this._providerName = value; }
      get { return this._providerName; }
    }

		/// <summary>
		/// Gets or sets the connection string of the dialect.
		/// </summary>
		public string ConnectionString
		{
			set { _connectionString = value; }
			get { return _connectionString; }
		} 
		#endregion
#region 建立Dialect

    public static Dialect buildDialect(string ConnectionString, string ProviderName)
    {
      Dialect dialect;
      // The comparison is exact and case-sensitive; SqlDialect is the only subclass built, and any
      // other provider name throws System.Exception.
      if (ProviderName.Equals(@"System.Data.SqlClient"))
      {
        dialect = new SqlDialect();
      }
      else
        throw new System.Exception("Unkonw database type");

      // The private ProviderName setter is reachable here because buildDialect is a member of
      // Dialect.
      dialect.ProviderName = ProviderName;
      dialect.ConnectionString = ConnectionString;
      return dialect;
    }
#endregion
		#region 取得ParseSQL 解析器

		/// <summary>
		/// 取得解析器
		/// </summary>
		/// <returns> ParseSQL 的实例</returns>
    public ParseSQL getParseor(string keyName, IQueryCondition[] conditions,string columnName)
    {
      ParseSQL parseSQL;
      // The parser is always SQLServerParsor, whatever the provider.
      parseSQL = new SQLServerParsor(keyName, conditions, columnName);
      return parseSQL;
    }
		#endregion
	}
}
