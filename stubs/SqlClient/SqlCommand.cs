// Stand-in for System.Data.SqlClient.SqlCommand, SqlParameterCollection, SqlDataReader and
// SqlDataAdapter, handing on to MySqlConnector. The T-SQL text is rewritten by TSql.Rewrite.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        internal readonly MySqlCommand Inner;

        /// <summary>
        /// Unlike SqlClient, which sends the text unchanged to SQL Server, this stub rewrites it
        /// through TSql.Rewrite and runs it on a MySqlConnector command.
        /// </summary>
        public SqlCommand(string cmdText, SqlConnection connection)
        {
            Inner = new MySqlCommand(TSql.Rewrite(cmdText), connection.Inner);
            Parameters = new SqlParameterCollection(Inner.Parameters);
        }

        public SqlParameterCollection Parameters { get; private set; }

        public SqlTransaction Transaction
        {
            set { Inner.Transaction = value == null ? null : value.Inner; }
        }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }

        public SqlDataReader ExecuteReader() { return new SqlDataReader(Inner.ExecuteReader()); }

        public SqlDataReader ExecuteReader(CommandBehavior behavior) { return new SqlDataReader(Inner.ExecuteReader(behavior)); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlParameterCollection
    {
        private readonly MySqlParameterCollection inner;

        internal SqlParameterCollection(MySqlParameterCollection inner) { this.inner = inner; }

        /// <summary>
        /// This stub returns nothing, whereas SqlClient's AddWithValue returns the added
        /// SqlParameter.
        /// </summary>
        public void AddWithValue(string parameterName, object value) { inner.AddWithValue(parameterName, value); }
    }

    public sealed class SqlDataReader : IDisposable
    {
        private readonly DbDataReader inner;

        internal SqlDataReader(DbDataReader inner) { this.inner = inner; }

        public object this[string name] { get { return inner[name]; } }

        public bool Read() { return inner.Read(); }

        public void Close() { inner.Close(); }

        public void Dispose() { inner.Dispose(); }
    }

    public sealed class SqlDataAdapter
    {
        private readonly MySqlDataAdapter inner;

        public SqlDataAdapter(SqlCommand selectCommand) { inner = new MySqlDataAdapter(selectCommand.Inner); }

        public int Fill(DataSet dataSet, string srcTable) { return inner.Fill(dataSet, srcTable); }
    }
}
