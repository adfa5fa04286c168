using System.Collections.Generic;
using System.Data;
using System.IO;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The tables a database lacks (a file SQLite has only just made, or one an upgrade step has begun) are made
	/// from the schema that ships with this part, Schema/BasicInfor.sql, when the first context of a run is
	/// made on that database.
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
				using (var schema = new StreamReader(typeof(BasicInfor).Assembly.GetManifestResourceStream("belbebex.wpos.App.DAL.CSPos.Schema.BasicInfor.sql")))
					command.CommandText = schema.ReadToEnd();
				command.ExecuteNonQuery();
				lock (schemaMade) schemaMade.Add(Connection.ConnectionString);
			}
			finally
			{
				if (closed) Connection.Close();
			}
		}
	}
}
