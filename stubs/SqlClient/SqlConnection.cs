// Stand-in for System.Data.SqlClient (SQL Server cannot be had here): the members the code calls,
// handing on to MySqlConnector and MariaDB. The connection string the code builds is taken as it is.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        public SqlTransaction BeginTransaction() { return new SqlTransaction(Inner.BeginTransaction()); }
    }

    public sealed class SqlTransaction : IDisposable
    {
        internal readonly MySqlTransaction Inner;

        internal SqlTransaction(MySqlTransaction inner) { Inner = inner; }

        public void Commit() { Inner.Commit(); }

        public void Rollback() { Inner.Rollback(); }

        public void Dispose() { Inner.Dispose(); }
    }
}
