#pragma warning disable 1591

namespace OrderDal
{
	using DbLinq.Data.Linq;
	using DbLinq.Vendor;
	public partial class BasicInfor : DataContext
	{
		
		partial void OnCreated();
		
		public BasicInfor(string connectionString) : 
				base(connectionString)
		{
			OnCreated();
		}
		
		public BasicInfor(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public BasicInfor(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Table<PosOpt> PosOpt
		{
			get
			{
				return this.GetTable<PosOpt>();
			}
		}
		
		public Table<PosOrderDetail> PosOrderDetail
		{
			get
			{
				return this.GetTable<PosOrderDetail>();
			}
		}
		
		public Table<PosOrderInfo> PosOrderInfo
		{
			get
			{
				return this.GetTable<PosOrderInfo>();
			}
		}
		
		public Table<PosSequence> PosSequence
		{
			get
			{
				return this.GetTable<PosSequence>();
			}
		}
		public BasicInfor(System.Data.IDbConnection connection) : 
				base(connection, new DbLinq.Sqlite.SqliteVendor())
		{
			OnCreated();
		}
		
		public BasicInfor(System.Data.IDbConnection connection, IVendor sqlDialect) : 
				base(connection, sqlDialect)
		{
			OnCreated();
		}
		
		public BasicInfor(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource, IVendor sqlDialect) : 
				base(connection, mappingSource, sqlDialect)
		{
			OnCreated();
		}
	}
}
#pragma warning restore 1591
