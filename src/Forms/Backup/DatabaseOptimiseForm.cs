/*
 * Runs VACUUM through MaintenanceForm, which takes the backup and opens the connection first, and
 * reports the database file's size before and after in kilobytes.
 */
using System.IO;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // Compacts the database file (Access's compact; VACUUM of the SQLite file the OleDb stand-in opens).
    public class DatabaseOptimiseForm : MaintenanceForm
    {
        public DatabaseOptimiseForm() : base("بهینه سازی بانک اطلاعات",
            "فضای خالی فایل بانک اطلاعات آزاد و فایل فشرده می شود.", DatabaseHelper.BackupKind.BeforeRepair)
        {
        }

        protected override string Work()
        {
            // The same file RestoreForm overwrites: the application directory plus the database
            // name with the ".agdb" extension.
            FileInfo file = new FileInfo(Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.DatabaseName + ".agdb"));
            long before = file.Length;
            DatabaseHelper.ExecuteNonQuery2("VACUUM");
            // FileInfo keeps the length it first read, so without Refresh the "after" size would
            // repeat the "before" size.
            file.Refresh();
            // Integer division drops the remainder: 5000 bytes shows as 4.
            return "بانک اطلاعات بهینه شد. حجم فایل از " + before / 1024 + " به " + file.Length / 1024 + " کیلوبایت رسید.";
        }
    }
}
