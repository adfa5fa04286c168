// Stand-in for DbLinq's DataContext and Table<T> (DbLinq is served by no registry). The work is handed on to
// Mono's System.Data.Linq: its commands run on a second SQLiteConnection over the caller's, which turns the SQL it
// writes into the vendor's dialect, and the mapping is read from the [Table]/[Column] attributes without their database types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using DbLinq.Data.Linq.Mapping;
using DbLinq.Linq;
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
            : base(new SQLiteConnection((SQLiteConnection)connection, vendor.Translate), mapping ?? new VendorMappingSource()) { }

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
        public IQueryProvider Provider { get { return new QueryProvider(((IQueryable)table).Provider); } }
        public IEnumerator<TEntity> GetEnumerator() { return table.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return table.GetEnumerator(); }

        public void InsertOnSubmit(TEntity entity) { table.InsertOnSubmit(entity); }
        public void InsertAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity { table.InsertAllOnSubmit(entities); }
        public void DeleteOnSubmit(TEntity entity) { table.DeleteOnSubmit(entity); }
        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity { table.DeleteAllOnSubmit(entities); }
    }

}

namespace DbLinq.Linq
{
    /// <summary>
    /// Hands queries on to Mono's provider. A table of this context named inside a query (a subquery, a second
    /// from) is put in as Mono's own table first, which is the only kind Mono's provider knows.
    /// </summary>
    sealed class QueryProvider : ExpressionVisitor, IQueryProvider
    {
        readonly IQueryProvider inner;
        internal QueryProvider(IQueryProvider inner) { this.inner = inner; }

        public IQueryable CreateQuery(Expression expression) { return (IQueryable)Activator.CreateInstance(typeof(Query<>).MakeGenericType(expression.Type.GetGenericArguments()[0]), this, expression); }
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) { return new Query<TElement>(this, expression); }
        public object Execute(Expression expression) { return inner.Execute(Visit(expression)); }
        public TResult Execute<TResult>(Expression expression) { return inner.Execute<TResult>(Visit(expression)); }
        internal IEnumerator<TElement> GetEnumerator<TElement>(Expression expression) { return inner.CreateQuery<TElement>(Visit(expression)).GetEnumerator(); }

        public override Expression Visit(Expression node)
        {
            if (node == null || !node.Type.IsGenericType || node.Type.GetGenericTypeDefinition() != typeof(DbLinq.Data.Linq.Table<>) || node is ConstantExpression && ((ConstantExpression)node).Value == null) return base.Visit(node);
            return ((IQueryable)Expression.Lambda<Func<object>>(Expression.Convert(node, typeof(object))).Compile()()).Expression;
        }
    }

    sealed class Query<TElement> : IOrderedQueryable<TElement>
    {
        readonly QueryProvider provider;
        public Query(QueryProvider provider, Expression expression) { this.provider = provider; Expression = expression; }

        public Expression Expression { get; private set; }
        public Type ElementType { get { return typeof(TElement); } }
        public IQueryProvider Provider { get { return provider; } }
        public IEnumerator<TElement> GetEnumerator() { return provider.GetEnumerator<TElement>(Expression); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
