// Stand-in for System.Data.OleDb.OleDbConnection (the Access engine does not run here; Mono's OleDb only
// throws). It opens the SQLite file that the connection string's Data Source names, through Mono.Data.Sqlite.
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        private readonly string _connectionString;
        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        public OleDbConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        public ConnectionState State => Sqlite.State;

        // The Data Source is found when the connection opens, as OleDb expands |DataDirectory| then.
        public void Open()
        {
            Sqlite.ConnectionString = "Data Source=" + DataSourceOf(_connectionString);
            Sqlite.Open();
        }

        public void Close() => Sqlite.Close();

        public DataTable GetSchema(string collectionName, string[] restrictionValues) => Sqlite.GetSchema(collectionName, restrictionValues);

        // "Data Source=<file>" of an OleDb connection string, |DataDirectory| expanded as .NET does.
        private static string DataSourceOf(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string file = part.Substring(eq + 1).Trim();
                    string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    return file.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar);
                }
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }
    }
}
