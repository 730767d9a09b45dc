// Stand-in for SQL Server Compact 3.5 (System.Data.SqlServerCe), which exists only on Windows and the phone:
// the ADO.NET provider that LINQ to SQL asks for, handing the work on to SQLite (Mono.Data.Sqlite).
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// This factory only makes connections, so the other Create methods give DbProviderFactory's
    /// default null, unlike the real factory.
    /// </summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() => new SqlCeConnection();
    }

    public class SqlCeEngine
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            // Makes the folder and then an empty file, emptying any file already there, while SQL
            // Server Compact throws when the file exists.
            var file = Path.GetFullPath(new SqliteConnectionStringBuilder(_connectionString).DataSource);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            SqliteConnection.CreateFile(file);
        }
    }

    public class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection _connection = new SqliteConnection();

        public override string ConnectionString { get => _connection.ConnectionString; set => _connection.ConnectionString = value; }

        public override string Database => _connection.Database;

        public override string DataSource => _connection.DataSource;

        public override string ServerVersion => _connection.ServerVersion;

        public override ConnectionState State => _connection.State;

        public override void ChangeDatabase(string databaseName) => _connection.ChangeDatabase(databaseName);

        public override void Open() => _connection.Open();

        public override void Close() => _connection.Close();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new SqlCeTransaction(this, _connection.BeginTransaction(isolationLevel));

        protected override DbCommand CreateDbCommand() => new SqlCeCommand(this, _connection.CreateCommand());
    }

    // LINQ to SQL refuses a transaction whose Connection is not the connection that began it.
    public class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;

        public SqlCeTransaction(SqlCeConnection connection, SqliteTransaction transaction)
        {
            _connection = connection;
            Transaction = transaction;
        }

        internal SqliteTransaction Transaction { get; }

        public override IsolationLevel IsolationLevel => Transaction.IsolationLevel;

        protected override DbConnection DbConnection => _connection;

        public override void Commit() => Transaction.Commit();

        public override void Rollback() => Transaction.Rollback();
    }
}
