// Members of Database.Maintenance.DatabaseHelper that other files call but no file of the first commit holds,
// and the ConnectionHelper.ConnectionScope they use around a run of commands.
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace Database.Maintenance
{
    internal partial class DatabaseHelper
    {
        /// <summary>
        /// Why a backup is made; Backup passes it to CreateBackup, and BackupForm passes Manual to
        /// GetBackupFilePath.
        /// </summary>
        public enum BackupKind
        {
            Manual,
            Auto,
            AutoBackup,
            BeforeRestore,
            BeforeDelete,
            BeforeImport,
            BeforeYearClose,
            BeforeConversion,
            BeforeUpdate,
            BeforeUpgrade,
            BeforeTransfer,
            BeforeMerge,
            BeforeReset,
            BeforeCleanup,
            BeforeRepair
        }

        /// <summary>
        /// The local database's connection; ActivationForm writes DataPos through it.
        /// </summary>
        public static OleDbConnection ConDB => LocalConnection;

        /// <summary>
        /// Returns MainConnection under this name.
        /// </summary>
        public static OleDbConnection ActivationKey => MainConnection;

        /// <summary>
        /// Forwards to InsertWithNextId and returns its int.
        /// </summary>
        public static int InsertAndGetID(List<DBQueryField> fields, string table)
        {
            return InsertWithNextId(fields, table);
        }

        /// <summary>
        /// It opens through Utils.OpenConnection and closes MainConnection before returning, so a
        /// caller must not call it while it needs MainConnection to stay open.
        /// </summary>
        public static string GetDatabaseVersion()
        {
            Utils.OpenConnection();
            string version = ExecuteScalar2(StringTable2.StringTable.Lookup2(437820)).ToString();
            MainConnection.Close();
            return version;
        }

        /// <summary>
        /// Forwards to CreateBackup and returns its string.
        /// </summary>
        public static string Backup(BackupKind kind, bool writeLog)
        {
            return CreateBackup(kind, writeLog);
        }

        // The rights table of the users, for databases from before it.
        protected static void CreateTablet_i751()
        {
            // Any failure of CREATE, such as the table already being there, is swallowed, so
            // callers can run this on any database.
            try
            {
                ExecuteNonQuery2("CREATE TABLE [tbl_Access] ([UserID] INT, [FormTag] TEXT(50), [AccessValue] INT)");
            }
            catch
            {
            }
        }

        // The administrator's rights, one row a form of UserAccess.AccessForms in their order.
        protected static void WriteSequence()
        {
            // Deleting user 1's rows first means running this again does not duplicate them.
            ExecuteNonQuery2("DELETE FROM [tbl_Access] WHERE [UserID]=1");
            foreach (AccessForm form in UserAccess.AccessForms)
            {
                // Tag and value are written into the SQL text, one INSERT per form.
                ExecuteNonQuery2(string.Format("INSERT INTO [tbl_Access] ([UserID], [FormTag], [AccessValue]) VALUES (1, '{0}', {1})", form.Tag, form.AccessValue));
            }
        }

        // A new, empty database: the tables of Schema.sql, shipped inside the program.
        private static void CreateDatabase()
        {
            using (Stream stream = typeof(DatabaseHelper).Assembly.GetManifestResourceStream("Database.Schema.sql"))
            {
                Utils.OpenConnection();
                // The whole embedded script is run as one command.
                ExecuteNonQuery2(new StreamReader(stream).ReadToEnd());
                ExecuteNonQuery2(StringTable2.StringTable.Lookup2(8986) + Assembly.GetExecutingAssembly().GetName().Version + StringTable2.StringTable.Lookup2(437920));
                MainConnection.Close();
            }
            // DisplayInfo is saved after MainConnection is closed.
            new DisplayInfo().Save();
        }
    }
}

internal static class ConnectionHelper
{
    internal static class ConnectionScope
    {
        public static bool Operating;

        /// <summary>
        /// The bool returned goes unchanged to End, as RecordChecks does with EnsureConnectionOpen
        /// and CloseConnectionIfOpened.
        /// </summary>
        public static bool Begin()
        {
            return Database.Maintenance.DatabaseHelper.EnsureConnectionOpen();
        }

        public static void End(bool opened)
        {
            Database.Maintenance.DatabaseHelper.CloseConnectionIfOpened(opened);
        }
    }
}
