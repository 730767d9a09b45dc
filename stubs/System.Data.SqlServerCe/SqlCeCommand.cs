// Stand-in for SQL Server Compact 3.5's SqlCeCommand, handing on to SQLite's command.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private readonly SqlCeConnection _connection;
        private readonly SqliteCommand _command;
        private SqlCeTransaction _transaction;

        /// <summary>
        /// Only this constructor exists here, while the real SqlCeCommand has parameterless and
        /// command-text constructors.
        /// </summary>
        public SqlCeCommand(SqlCeConnection connection, SqliteCommand command)
        {
            _connection = connection;
            _command = command;
        }

        public override string CommandText { get => _command.CommandText; set => _command.CommandText = value; }

        public override int CommandTimeout { get => _command.CommandTimeout; set => _command.CommandTimeout = value; }

        public override CommandType CommandType { get => _command.CommandType; set => _command.CommandType = value; }

        public override bool DesignTimeVisible { get => _command.DesignTimeVisible; set => _command.DesignTimeVisible = value; }

        public override UpdateRowSource UpdatedRowSource { get => _command.UpdatedRowSource; set => _command.UpdatedRowSource = value; }

        /// <summary>
        /// Setting the connection throws here, while the real SqlCeCommand accepts a new
        /// connection.
        /// </summary>
        protected override DbConnection DbConnection { get => _connection; set => throw new NotSupportedException(); }

        protected override DbParameterCollection DbParameterCollection => _command.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => _transaction;
            set
            {
                _transaction = (SqlCeTransaction)value;
                _command.Transaction = _transaction?.Transaction;
            }
        }

        public override void Cancel() => _command.Cancel();

        public override void Prepare() => _command.Prepare();

        protected override DbParameter CreateDbParameter() => _command.CreateParameter();

        public override object ExecuteScalar() => _command.ExecuteScalar();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new SqlCeDataReader(_command.ExecuteReader(behavior));

        public override int ExecuteNonQuery()
        {
            // SQLite has no ALTER TABLE ... ADD CONSTRAINT, which CreateDatabase sends for each foreign key;
            // it is left out: SQLite does not enforce foreign keys unless told to.
            if (CommandText.StartsWith("ALTER TABLE") && CommandText.Contains("ADD CONSTRAINT"))
            {
                return 0;
            }
            return _command.ExecuteNonQuery();
        }
    }
}
