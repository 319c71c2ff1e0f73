using System.Data.OleDb;

// The connection that the Excel import tasks (App.Import.ExcelImportTasks) read and write through: the program's one
// database connection.
internal static class AppData
{
    internal class ConnectionSource
    {
        public static OleDbConnection Connection => Database.Maintenance.DatabaseHelper.MainConnection;
    }
}
