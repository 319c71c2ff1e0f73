using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // A backup of the database (DatabaseHelper.GetBackupFilePath: a dated folder with the database and its side files)
    // to the folder the user picks; the folder is kept as the next backup's (DisplayInfo.ManualBackupPath, row 19).
    public class BackupForm : LocalForm
    {
        private readonly TextBox pathTextBox = new TextBox { Location = new Point(50, 15), Size = new Size(260, 22) };

        public BackupForm()
        {
            Text = "پشتیبان گیری";
            ClientSize = new Size(420, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            pathTextBox.Text = Utils.DisplayData.ManualBackupPath != "" ? Utils.DisplayData.ManualBackupPath : Utils.DisplayData.BackupPath;
            Button backupButton = new Button { Name = "backupButton", Text = "پشتیبان گیری", Location = new Point(210, 55), Size = new Size(100, 28) };
            backupButton.Click += OnBackupClick;
            Controls.AddRange(new Control[] { new Label { Text = "پوشه پشتیبان :", Location = new Point(315, 18), Size = new Size(95, 20) },
                pathTextBox, FolderButton(pathTextBox), backupButton });
            AcceptButton = backupButton;
            ControlTools.SetFormFont(this);
        }

        // The "..." button beside a folder's box: picks the folder.
        internal static Button FolderButton(TextBox box)
        {
            Button button = new Button { Text = "...", Location = new Point(box.Left - 35, box.Top - 1), Size = new Size(30, 24) };
            button.Click += (s, e) =>
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = box.Text };
                if (dialog.ShowDialog() == DialogResult.OK) box.Text = dialog.SelectedPath;
            };
            return button;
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
                file = DatabaseHelper.GetBackupFilePath(folder, DatabaseHelper.BackupKind.Manual);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد:\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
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
