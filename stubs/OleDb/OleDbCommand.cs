// Stand-in for System.Data.OleDb.OleDbCommand over Mono.Data.Sqlite. Like OleDb with Access it binds the
// parameters by position, whatever their names; the Access SQL that SQLite reads otherwise is turned in
// AccessSql.Translate.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand
    {
        private readonly string _text;
        private readonly OleDbConnection _connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _text = cmdText;
            _connection = connection;
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery() => Build().ExecuteNonQuery();

        public object ExecuteScalar() => OleDbDataReader.AccessValue(Build().ExecuteScalar());

        public OleDbDataReader ExecuteReader() => new OleDbDataReader(Build().ExecuteReader());

        private SqliteCommand Build()
        {
            SqliteCommand command = _connection.Sqlite.CreateCommand();
            command.CommandText = AccessSql.Translate(_text);
            foreach (OleDbParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = AccessSql.Bindable(parameter.Value) });
            return command;
        }
    }
}
