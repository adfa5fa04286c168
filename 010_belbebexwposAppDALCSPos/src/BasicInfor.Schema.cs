using System;
using System.Data;
using System.IO;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// A database without tables (a file SQLite has only just made) is given the schema that ships with this
	/// part, Schema/BasicInfor.sql, when a context is made on it.
	/// </summary>
	public partial class BasicInfor
	{
		partial void OnCreated();

		partial void OnCreated()
		{
			bool closed = Connection.State == ConnectionState.Closed;
			if (closed) Connection.Open();
			try
			{
				var command = Connection.CreateCommand();
				command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table'";
				if (Convert.ToInt64(command.ExecuteScalar()) > 0) return;
				using (var schema = new StreamReader(typeof(BasicInfor).Assembly.GetManifestResourceStream("belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.sql")))
					command.CommandText = schema.ReadToEnd();
				command.ExecuteNonQuery();
			}
			finally
			{
				if (closed) Connection.Close();
			}
		}
	}
}
