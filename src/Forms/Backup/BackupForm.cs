/*
 * The box starts at the last manual backup folder, or at the automatic backup's folder when none
 * was kept. GetBackupFilePath makes the backup and returns its path. Only after it succeeds is the
 * folder written to row 19 and DisplayData, and the path shown.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // A backup of the database (DatabaseHelper.GetBackupFilePath: a dated folder with the database and its side files)
    // to the folder the user picks; the folder is kept as the next backup's (DisplayInfo.ManualBackupPath, row 19).
    public class BackupForm : BackupDialogForm
    {
        private readonly TextBox pathTextBox;

        public BackupForm() : base("پشتیبان گیری", 95)
        {
            pathTextBox = PathRow("پوشه پشتیبان :", 15, false);
            // An empty ManualBackupPath means no manual backup folder was kept yet.
            pathTextBox.Text = Utils.DisplayData.ManualBackupPath != "" ? Utils.DisplayData.ManualBackupPath : Utils.DisplayData.BackupPath;
            AcceptButton = AddButton("backupButton", "پشتیبان گیری", 190, 55, OnBackupClick);
        }

        private void OnBackupClick(object sender, EventArgs e)
        {
            string folder = pathTextBox.Text.Trim();
            if (folder == "")
            {
                MessageBoxFa.Show("پوشه پشتیبان را انتخاب کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            string file;
            try
            {
                // Any exception from the backup is shown with its message, and the folder is then
                // not remembered.
                file = DatabaseHelper.GetBackupFilePath(folder, DatabaseHelper.BackupKind.Manual);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد:\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Saving the folder before closing makes the next backup dialog open on it.
            Utils.OpenConnection();
            OleDbCommand Cmd = new OleDbCommand("UPDATE tblDisplay SET Item19=? WHERE ID=19", DatabaseHelper.MainConnection);
            Cmd.Parameters.AddWithValue("@Item19", folder);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            Utils.DisplayData.ManualBackupPath = folder;
            MessageBoxFa.Show("پشتیبان در این مسیر ذخیره شد:\n" + file, "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
