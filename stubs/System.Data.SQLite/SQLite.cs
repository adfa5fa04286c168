// Stand-in for System.Data.SQLite: its NuGet package brings no native SQLite that runs under Mono on Linux.
// Each class hands on to Mono's Mono.Data.Sqlite; errors come out as SQLiteException, parameters as SQLiteParameter.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

// The DbLinq stand-in runs its commands on a connection of this kind that turns their SQL into SQLite's first
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DbLinq")]

namespace System.Data.SQLite
{
    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;
        /// <summary>What each command's SQL is turned into before it runs (a DbLinq vendor's dialect); none by default.</summary>
        internal readonly Func<string, string> Translate;
        public SQLiteConnection() : this("") { }
        public SQLiteConnection(string connectionString) { Inner = new SqliteConnection(connectionString); }
        /// <summary>A second connection over the same database connection, whose commands' SQL is translated first.</summary>
        internal SQLiteConnection(SQLiteConnection connection, Func<string, string> translate) { Inner = connection.Inner; Translate = translate; }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { SQLiteException.Run(() => { Inner.Open(); return 0; }); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public new SQLiteTransaction BeginTransaction() { return (SQLiteTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        public new SQLiteTransaction BeginTransaction(IsolationLevel isolationLevel) { return (SQLiteTransaction)BeginDbTransaction(isolationLevel); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SQLiteTransaction(this, SQLiteException.Run(() => Inner.BeginTransaction(isolationLevel)));
        }
        public new SQLiteCommand CreateCommand() { return new SQLiteCommand(this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class SQLiteTransaction : DbTransaction
    {
        readonly SQLiteConnection connection;
        internal readonly SqliteTransaction Inner;
        internal SQLiteTransaction(SQLiteConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { SQLiteException.Run(() => { Inner.Commit(); return 0; }); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class SQLiteCommand : DbCommand
    {
        SQLiteConnection connection;
        SQLiteTransaction transaction;
        readonly SqliteCommand inner = new SqliteCommand();
        readonly SQLiteParameterCollection parameters;
        public SQLiteCommand() { parameters = new SQLiteParameterCollection(inner.Parameters); }
        public SQLiteCommand(SQLiteConnection connection) : this() { Connection = connection; }
        public SQLiteCommand(string commandText, SQLiteConnection connection) : this(connection) { CommandText = commandText; }

        public override string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = connection != null && connection.Translate != null ? connection.Translate(value) : value; }
        }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get { return inner.DesignTimeVisible; } set { inner.DesignTimeVisible = value; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SQLiteConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }
        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SQLiteTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
        }
        public new SQLiteParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbParameter CreateDbParameter() { return new SQLiteParameter(); }
        public override void Prepare() { SQLiteException.Run(() => { inner.Prepare(); return 0; }); }
        public override void Cancel() { inner.Cancel(); }
        public override int ExecuteNonQuery() { return SQLiteException.Run(() => inner.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return SQLiteException.Run(() => inner.ExecuteScalar()); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return SQLiteException.Run(() => inner.ExecuteReader(behavior)); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    public class SQLiteParameter : DbParameter
    {
        public SQLiteParameter() { }
        public SQLiteParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    /// <summary>The command's parameters: each is handed on to Mono.Data.Sqlite's command as one of its own.</summary>
    public class SQLiteParameterCollection : DbParameterCollection
    {
        readonly SqliteParameterCollection inner;
        internal SQLiteParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        static SqliteParameter Native(object value)
        {
            var p = value as DbParameter;
            return p as SqliteParameter ?? new SqliteParameter(p.ParameterName, p.Value) { Direction = p.Direction, Size = p.Size };
        }
        public override int Add(object value) { return inner.Add(Native(value)); }
        public override void AddRange(Array values) { foreach (var value in values) Add(value); }
        public override void Insert(int index, object value) { inner.Insert(index, Native(value)); }
        public override void Clear() { inner.Clear(); }
        public override bool Contains(object value) { return inner.Contains(value); }
        public override bool Contains(string value) { return inner.Contains(value); }
        public override void CopyTo(Array array, int index) { inner.CopyTo(array, index); }
        public override int Count { get { return inner.Count; } }
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override int IndexOf(object value) { return inner.IndexOf(value); }
        public override int IndexOf(string parameterName) { return inner.IndexOf(parameterName); }
        public override void Remove(object value) { inner.Remove(value); }
        public override void RemoveAt(int index) { inner.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { inner.RemoveAt(parameterName); }
        public override object SyncRoot { get { return inner.SyncRoot; } }
        protected override DbParameter GetParameter(int index) { return inner[index]; }
        protected override DbParameter GetParameter(string parameterName) { return inner[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { inner[index] = Native(value); }
        protected override void SetParameter(string parameterName, DbParameter value) { inner[parameterName] = Native(value); }
    }

    public class SQLiteException : DbException
    {
        public SQLiteException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>Runs a call on Mono.Data.Sqlite and gives its errors out as SQLiteException, with SQLite's message.</summary>
        internal static T Run<T>(Func<T> call)
        {
            try { return call(); }
            catch (SqliteException e) { throw new SQLiteException(e.Message, e); }
        }
    }
}
