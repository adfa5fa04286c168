using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The tables a database lacks (a file SQLite has only just made, or one an upgrade step has begun) are made
	/// from the schema that ships with its DAL part (this part's Schema/BasicInfor.sql, 002's
	/// Schema/BasicInforForOrder.sql), when the first context of a run is made on that database. A table made so
	/// gets the rows this part's Schema/BasicInfor.Rows.sql holds for it.
	/// </summary>
	public partial class BasicInfor
	{
		static readonly HashSet<string> schemaMade = new HashSet<string>();

		partial void OnCreated();

		partial void OnCreated()
		{
			MakeSchema(Connection, typeof(BasicInfor).Assembly, "belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.sql", "belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.Rows.sql");
		}

		/// <summary>
		/// Runs the schema (an embedded resource of the DAL part) on the connection's database once a run, and the
		/// inserts of the rows resource, if any, into the tables the database did not have before.
		/// </summary>
		public static void MakeSchema(IDbConnection connection, Assembly part, string resource, string rowsResource = null)
		{
			lock (schemaMade) if (schemaMade.Contains(connection.ConnectionString)) return;
			bool closed = connection.State == ConnectionState.Closed;
			if (closed) connection.Open();
			try
			{
				var command = connection.CreateCommand();
				command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
				var had = new HashSet<string>();
				using (var reader = command.ExecuteReader())
					while (reader.Read()) had.Add(reader.GetString(0));
				using (var schema = new StreamReader(part.GetManifestResourceStream(resource)))
					command.CommandText = schema.ReadToEnd();
				command.ExecuteNonQuery();
				if (rowsResource != null)
					using (var rows = new StreamReader(part.GetManifestResourceStream(rowsResource)))
						foreach (var insert in rows.ReadToEnd().Split(new[] { ";\n" }, System.StringSplitOptions.RemoveEmptyEntries))
						{
							var table = Regex.Match(insert, @"INTO \[(\w+)\]");
							if (!table.Success || had.Contains(table.Groups[1].Value)) continue;
							command.CommandText = insert;
							command.ExecuteNonQuery();
						}
				lock (schemaMade) schemaMade.Add(connection.ConnectionString);
			}
			finally
			{
				if (closed) connection.Close();
			}
		}
	}
}
