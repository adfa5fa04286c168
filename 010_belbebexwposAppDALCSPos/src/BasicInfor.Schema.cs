using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The tables a database lacks (a file SQLite has only just made, or one an upgrade step has begun) are made
	/// from the schema that ships with this part, Schema/BasicInfor.sql, when the first context of a run is
	/// made on that database. A table made so gets the rows Schema/BasicInfor.Rows.sql holds for it.
	/// </summary>
	public partial class BasicInfor
	{
		static readonly HashSet<string> schemaMade = new HashSet<string>();

		partial void OnCreated();

		partial void OnCreated()
		{
			lock (schemaMade) if (schemaMade.Contains(Connection.ConnectionString)) return;
			bool closed = Connection.State == ConnectionState.Closed;
			if (closed) Connection.Open();
			try
			{
				var command = Connection.CreateCommand();
				command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
				var had = new HashSet<string>();
				using (var reader = command.ExecuteReader())
					while (reader.Read()) had.Add(reader.GetString(0));
				using (var schema = new StreamReader(typeof(BasicInfor).Assembly.GetManifestResourceStream("belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.sql")))
					command.CommandText = schema.ReadToEnd();
				command.ExecuteNonQuery();
				using (var rows = new StreamReader(typeof(BasicInfor).Assembly.GetManifestResourceStream("belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.Rows.sql")))
					foreach (var insert in rows.ReadToEnd().Split(new[] { ";\n" }, System.StringSplitOptions.RemoveEmptyEntries))
					{
						var table = Regex.Match(insert, @"INTO \[(\w+)\]");
						if (!table.Success || had.Contains(table.Groups[1].Value)) continue;
						command.CommandText = insert;
						command.ExecuteNonQuery();
					}
				lock (schemaMade) schemaMade.Add(Connection.ConnectionString);
			}
			finally
			{
				if (closed) Connection.Close();
			}
		}
	}
}
