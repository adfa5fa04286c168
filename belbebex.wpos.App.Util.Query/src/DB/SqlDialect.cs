/*
 * SQL Server dialect that creates SqlClient connections, commands and parameters.
 */
using System.Data.SqlClient;
using System.Data.Common;

namespace belbebex.wpos.App.Util.Query.DB
{
	internal class SqlDialect: Dialect
	{
    #region 继承
    public override DbConnection getConnection()
    {
      DbConnection conn = new SqlConnection(ConnectionString);
      // The connection is returned already open; closing it is left to the caller.
      conn.Open();
      return conn;
    }

    public override DbCommand createrCommand(string strSQL, DbConnection conn)
    {
      // The cast requires conn to be a SqlConnection; the command timeout is copied from the
      // connection timeout.
      DbCommand cmd = new SqlCommand(strSQL, (SqlConnection)conn);
      cmd.CommandTimeout = conn.ConnectionTimeout;
      return cmd;
    }
		#region "创建参数"

    public override DbParameter createParameter()
    {
      return new SqlParameter();
    }

    public override DbParameter[] createParameters(int num)
    {
      // Returns num empty slots for the caller to fill, for example with createParameter.
      return new DbParameter[num];
    }

		#endregion
    #endregion

	}
}
