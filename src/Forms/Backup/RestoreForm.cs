using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // Puts a backup's database file (the one BackupForm's folders hold) in place of the database, after a
    // BeforeRestore backup of the present one, then starts the program again on it.
    public class RestoreForm : LocalForm
    {
        private readonly TextBox pathTextBox = new TextBox { Location = new Point(50, 15), Size = new Size(260, 22) };

        public RestoreForm()
        {
            Text = "بازیابی اطلاعات";
            ClientSize = new Size(420, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button browseButton = new Button { Text = "...", Location = new Point(15, 14), Size = new Size(30, 24) };
            browseButton.Click += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = "پشتیبان (*.agdb)|*.agdb", InitialDirectory = Utils.DisplayData.ManualBackupPath };
                if (dialog.ShowDialog() == DialogResult.OK) pathTextBox.Text = dialog.FileName;
            };
            Button restoreButton = new Button { Name = "restoreButton", Text = "بازیابی", Location = new Point(210, 55), Size = new Size(100, 28) };
            restoreButton.Click += (s, e) =>
            {
                if (!Restore(pathTextBox.Text.Trim())) return;
                MessageBoxFa.Show("اطلاعات بازیابی شد. برنامه دوباره اجرا می شود.", "پیام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Utils.RestartApp();
            };
            Controls.AddRange(new Control[] { new Label { Text = "فایل پشتیبان :", Location = new Point(315, 18), Size = new Size(95, 20) },
                pathTextBox, browseButton, restoreButton });
            ControlTools.SetFormFont(this);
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
            File.Copy(file, Path.Combine(AppState.ProgramSettings.AppDirectory, AppState.ProgramSettings.LookupTextFive + ".agdb"), true);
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
