/*
 * The dialog opens with the current values from Utils.DisplayData. Saving writes the three values
 * as one text to tblDisplay row 5 and then copies them into DisplayData, so the running program
 * uses them without a reload.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // The automatic backup's settings that DatabaseHelper.RunAutoBackup follows on leaving the program: on or off,
    // every how many days (0: each time) and the folder; kept in row 5 of tblDisplay as DisplayInfo.Read parses them.
    public class AutoBackupForm : BackupDialogForm
    {
        private readonly CheckBox autoCheckBox;
        private readonly NumericUpDown daysUpDown;
        private readonly TextBox pathTextBox;

        public AutoBackupForm() : base("پشتیبان گیری خودکار", 150)
        {
            autoCheckBox = Row("", new CheckBox { Text = "پشتیبان گیری خودکار هنگام خروج از برنامه", Checked = Utils.DisplayData.BackupAuto }, 12);
            // The box allows 0 to 365 days.
            daysUpDown = Row("هر چند روز :", new NumericUpDown { Maximum = 365, Value = Utils.DisplayData.BackupDays }, 45);
            pathTextBox = PathRow("پوشه پشتیبان :", 78, false);
            pathTextBox.Text = Utils.DisplayData.BackupPath;
            AcceptButton = AddButton("saveButton", "ذخیره", 190, 112, OnSaveClick);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            string folder = pathTextBox.Text.Trim();
            // A folder is required only when automatic backup is on.
            if (autoCheckBox.Checked && folder == "")
            {
                MessageBoxFa.Show("پوشه پشتیبان را انتخاب کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand Cmd = new OleDbCommand("UPDATE tblDisplay SET Item5=? WHERE ID=5", DatabaseHelper.MainConnection);
            // The three values are joined with "#": on, 7 days, D:\Bak gives "True#7#D:\Bak".
            Cmd.Parameters.AddWithValue("@Item5", autoCheckBox.Checked + "#" + (int)daysUpDown.Value + "#" + folder);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            // The in-memory copy is updated only after the database write succeeded.
            Utils.DisplayData.BackupAuto = autoCheckBox.Checked;
            Utils.DisplayData.BackupDays = (int)daysUpDown.Value;
            Utils.DisplayData.BackupPath = folder;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
