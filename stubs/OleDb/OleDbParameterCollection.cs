// Stand-in for System.Data.OleDb.OleDbParameterCollection and OleDbParameter: the values a command binds
// by position (see OleDbCommand).
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// Get-only here; the library's OleDbParameter lets ParameterName and Value be set.
        /// </summary>
        public string ParameterName { get; }

        public object Value { get; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }
}
