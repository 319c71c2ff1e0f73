// Part of the OleDb stand-in: the one place where the Access SQL that the program sends is made readable
// for SQLite, and where values are put in the form the SQLite file keeps. Only what the program's SQL uses:
// "SELECT TOP n", #date# literals, Now(), parameter markers (?, @name, #name#) bound by position, + beside a
// 'text' literal, which joins text in Access (|| in SQLite), and a column named Default in a column list.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        // Dates are kept as text in this one form, so that they compare and sort as dates.
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        // 'quoted text' and -- comments are matched first, to be left as they are.
        private static readonly Regex Marker = new Regex(@"'(?:[^']|'')*'|--[^\n]*|#([^#\r\n]*)#|@\w+|\?|\bNow\(\)|(?<='\s*)\+|\+(?=\s*')|(?<=[(,]\s*)Default(?=\s*[,)])", RegexOptions.IgnoreCase);

        internal static string Translate(string sql)
        {
            string limit = "";
            Match top = Top.Match(sql);
            if (top.Success)
            {
                limit = " LIMIT " + top.Groups[1].Value;
                sql = "SELECT " + sql.Substring(top.Length);
            }
            return Marker.Replace(sql, Replace) + limit;
        }

        // Markers become ?, #date# literals 'yyyy-MM-dd HH:mm:ss', Now() the local time.
        private static string Replace(Match match)
        {
            string text = match.Value;
            if (text.StartsWith("'") || text.StartsWith("--"))
                return text;
            if (text.StartsWith("#"))
            {
                string inside = match.Groups[1].Value.Trim();
                if (Regex.IsMatch(inside, @"^[A-Za-z_]\w*$"))
                    return "?";
                DateTime date;
                if (DateTime.TryParse(inside, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
                return text;
            }
            if (text.EndsWith(")"))
                return "datetime('now', 'localtime')";
            if (text == "+")
                return "||";
            if (text.Equals("Default", StringComparison.OrdinalIgnoreCase))
                return "[Default]";
            return "?";
        }

        internal static object Bindable(object value)
        {
            if (value is DateTime date)
                return date.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool flag)
                return flag ? 1 : 0;
            return value;
        }
    }
}
