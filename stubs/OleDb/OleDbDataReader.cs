// Stand-in for System.Data.OleDb.OleDbDataReader over Mono.Data.Sqlite's reader. Values come back as the
// Access engine gives them: whole numbers as Int32 (COUNT, MAX, ...), dates as DateTime, Yes/No as bool.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public bool HasRows => _reader.HasRows;

        public object this[int ordinal] => AccessValue(_reader.GetValue(ordinal));

        public object this[string name] => AccessValue(_reader[name]);

        public bool Read() => _reader.Read();

        public void Close() => _reader.Close();

        internal static object AccessValue(object value)
        {
            if (value is long number && number >= int.MinValue && number <= int.MaxValue)
                return (int)number;
            return value;
        }
    }
}
