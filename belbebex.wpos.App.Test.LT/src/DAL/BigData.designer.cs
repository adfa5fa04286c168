namespace belbebex.wpos.App.Test.LT.DAL
{
	using System.Configuration;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.SqlClient;

	/// <summary>
	/// LINQ to SQL context of the load-test database; it reads the brand and class tables Bll draws
	/// product rows from.
	/// </summary>
	public class BigDataDataContext : DataContext
	{
		/// <summary>
		/// A connection string from the app setting <paramref name="key"/>; without one, the
		/// <paramref name="catalog"/> database on this machine's SQL Server.
		/// </summary>
		internal static string ConnectionSetting(string key, string catalog)
		{
			return ConfigurationManager.AppSettings[key] ?? "Data Source=127.0.0.1;Initial Catalog=" + catalog + ";User ID=sa;Password=<password>";
		}

		public BigDataDataContext() : base(new SqlConnection(ConnectionSetting("connStrBefore", "DevServer")))
		{
		}

		public Table<BrandItem> BrandItem
		{
			get { return this.GetTable<BrandItem>(); }
		}

		public Table<ClsItem> ClsItem
		{
			get { return this.GetTable<ClsItem>(); }
		}
	}

	[Table(Name="dbo.BrandItem")]
	public class BrandItem
	{
		[Column(DbType="Char(7) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string BrandCode { get; set; }
	}

	[Table(Name="dbo.ClsItem")]
	public class ClsItem
	{
		[Column(DbType="Char(12) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ClsCode { get; set; }
	}
}
