// Stand-in part of DbLinq (served by no registry): the connection a DbLinq DataContext works through. It hands
// every call on to the caller's connection, and each command's SQL through the vendor's dialect.
using System.Data;
using System.Data.Common;
using DbLinq.Linq;
using DbLinq.Vendor;

namespace DbLinq
{
    public class VendorConnection : DbConnection
    {
        internal readonly DbConnection Inner;
        readonly IVendor vendor;
        public VendorConnection(DbConnection inner, IVendor vendor) { Inner = inner; this.vendor = vendor; }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new VendorTransaction(this, Inner.BeginTransaction(isolationLevel)); }
        protected override DbCommand CreateDbCommand() { return new VendorCommand(this, Inner.CreateCommand(), vendor); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class VendorTransaction : DbTransaction
    {
        readonly VendorConnection connection;
        internal readonly DbTransaction Inner;
        public VendorTransaction(VendorConnection connection, DbTransaction inner) { this.connection = connection; Inner = inner; }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }
}

namespace DbLinq.Linq
{
    public class VendorCommand : DbCommand
    {
        VendorConnection connection;
        VendorTransaction transaction;
        readonly DbCommand inner;
        readonly IVendor vendor;
        public VendorCommand(VendorConnection connection, DbCommand inner, IVendor vendor) { this.connection = connection; this.inner = inner; this.vendor = vendor; }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = vendor.Translate(value); } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get { return inner.DesignTimeVisible; } set { inner.DesignTimeVisible = value; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (VendorConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }
        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (VendorTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override void Prepare() { inner.Prepare(); }
        public override void Cancel() { inner.Cancel(); }
        public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }
}
