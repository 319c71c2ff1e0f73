// Stand-in for System.Data.OleDb.OleDbDataReader (a DbDataReader, as the real one) over Mono.Data.Sqlite's
// reader. Values come back as the Access engine gives them: whole numbers as Int32 (COUNT, MAX, ...), dates as
// DateTime (also from MAX(date) and the like), Yes/No as bool. A field named "alias.Column", as Access names the
// fields of a join, is found by its column name where SQLite names it plainly.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        internal static object AccessValue(object value)
        {
            // Every integer that fits becomes Int32 whatever its column, where the real reader
            // gives Int16 for an Access Integer column and Byte for a Byte column. A value outside
            // Int32's range stays Int64.
            if (value is long number && number >= int.MinValue && number <= int.MaxValue)
                return (int)number;
            // Text of the date format's length that parses becomes DateTime, even from a text
            // column, which the real reader returns as String.
            if (value is string text && text.Length == AccessSql.DateFormat.Length
                && DateTime.TryParseExact(text, AccessSql.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                return date;
            return value;
        }

        public override object GetValue(int ordinal) => AccessValue(_reader.GetValue(ordinal));
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool Read() => _reader.Read();
        public override void Close() => _reader.Close();
        public override bool HasRows => _reader.HasRows;
        public override bool IsClosed => _reader.IsClosed;
        public override int Depth => _reader.Depth;
        public override int FieldCount => _reader.FieldCount;
        public override int RecordsAffected => _reader.RecordsAffected;
        public override bool NextResult() => _reader.NextResult();
        public override string GetName(int ordinal) => _reader.GetName(ordinal);
        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(_reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return _reader.GetOrdinal(name.Substring(name.LastIndexOf('.') + 1));
        }
        public override string GetDataTypeName(int ordinal) => _reader.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => _reader.GetFieldType(ordinal);
        public override bool IsDBNull(int ordinal) => _reader.IsDBNull(ordinal);
        public override int GetValues(object[] values) => _reader.GetValues(values);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => _reader.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
    }
}
