// Stand-in for DbLinq's DataContext and Table<T> (DbLinq is served by no registry). The work is handed on to
// Mono's System.Data.Linq: the connection is wrapped so the vendor turns the SQL it writes into the vendor's
// dialect, and the mapping is read from the [Table]/[Column] attributes without their database types.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using DbLinq.Data.Linq.Mapping;
using DbLinq.Sqlite;
using DbLinq.Vendor;
using MappingSource = System.Data.Linq.Mapping.MappingSource;

namespace DbLinq.Data.Linq
{
    public class DataContext : System.Data.Linq.DataContext
    {
        public DataContext(string connectionString) : this(connectionString, null) { }
        public DataContext(string connectionString, MappingSource mapping) : this(new SqliteVendor().CreateDbConnection(connectionString), mapping) { }
        public DataContext(IDbConnection connection, MappingSource mapping) : this(connection, mapping, new SqliteVendor()) { }
        public DataContext(IDbConnection connection, IVendor vendor) : this(connection, null, vendor) { }
        public DataContext(IDbConnection connection, MappingSource mapping, IVendor vendor)
            : base(new VendorConnection((DbConnection)connection, vendor), mapping ?? new VendorMappingSource()) { }

        public new Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            return new Table<TEntity>(base.GetTable<TEntity>());
        }
    }

    public sealed class Table<TEntity> : IQueryable<TEntity> where TEntity : class
    {
        readonly System.Data.Linq.Table<TEntity> table;
        internal Table(System.Data.Linq.Table<TEntity> table) { this.table = table; }

        public Expression Expression { get { return ((IQueryable)table).Expression; } }
        public System.Type ElementType { get { return typeof(TEntity); } }
        public IQueryProvider Provider { get { return ((IQueryable)table).Provider; } }
        public IEnumerator<TEntity> GetEnumerator() { return table.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return table.GetEnumerator(); }

        public void InsertOnSubmit(TEntity entity) { table.InsertOnSubmit(entity); }
        public void InsertAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity { table.InsertAllOnSubmit(entities); }
        public void DeleteOnSubmit(TEntity entity) { table.DeleteOnSubmit(entity); }
        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity { table.DeleteAllOnSubmit(entities); }
    }
}
