using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The tables a database lacks (a file SQLite has only just made, or one an upgrade step has begun) are made
	/// from the schema that ships with its DAL part (this part's Schema/BasicInfor.sql, 002's
	/// Schema/BasicInforForOrder.sql), when the first context of a run is made on that database.
	/// </summary>
	public partial class BasicInfor
	{
		static readonly HashSet<string> schemaMade = new HashSet<string>();

		partial void OnCreated();

		partial void OnCreated()
		{
			MakeSchema(Connection, typeof(BasicInfor).Assembly, "belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.sql");
		}

		/// <summary>
		/// Runs the schema (an embedded resource of the DAL part) on the connection's database once a run.
		/// </summary>
		public static void MakeSchema(IDbConnection connection, Assembly part, string resource)
		{
			lock (schemaMade) if (schemaMade.Contains(connection.ConnectionString)) return;
			bool closed = connection.State == ConnectionState.Closed;
			if (closed) connection.Open();
			try
			{
				var command = connection.CreateCommand();
				using (var schema = new StreamReader(part.GetManifestResourceStream(resource)))
					command.CommandText = schema.ReadToEnd();
				command.ExecuteNonQuery();
				lock (schemaMade) schemaMade.Add(connection.ConnectionString);
			}
			finally
			{
				if (closed) connection.Close();
			}
		}
	}
}
