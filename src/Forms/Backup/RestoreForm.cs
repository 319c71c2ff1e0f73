using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // Puts a backup's database file (the one BackupForm's folders hold) in place of the database, after a
    // BeforeRestore backup of the present one, then starts the program again on it.
    public class RestoreForm : BackupDialogForm
    {
        private readonly TextBox pathTextBox;

        public RestoreForm() : base("بازیابی اطلاعات", 95)
        {
            pathTextBox = PathRow("فایل پشتیبان :", 15, true);
            AddButton("restoreButton", "بازیابی", 190, 55, (s, e) =>
            {
                if (!Restore(pathTextBox.Text.Trim())) return;
                MessageBoxFa.Show("اطلاعات بازیابی شد. برنامه دوباره اجرا می شود.", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Utils.RestartApp();
            });
        }

        private bool Restore(string file)
        {
            if (!IsDatabase(file))
            {
                MessageBoxFa.Show("فایل انتخاب شده پشتیبان اطلاعات برنامه نیست.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.BeforeRestore);
            DatabaseHelper.MainConnection.Close();
            File.Copy(file, Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.DatabaseName + ".agdb"), true);
            return true;
        }

        // A database of this program: it opens and holds the settings table.
        private static bool IsDatabase(string file)
        {
            if (!File.Exists(file)) return false;
            OleDbConnection connection = new OleDbConnection("Data Source=" + file);
            try
            {
                connection.Open();
                new OleDbCommand("SELECT COUNT(*) FROM tblDisplay", connection).ExecuteScalar();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
