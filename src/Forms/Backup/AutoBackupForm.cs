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
    // The automatic backup's settings that DatabaseHelper.RunAutoBackup follows on leaving the program: on or off,
    // every how many days (0: each time) and the folder; kept in row 5 of tblDisplay as DisplayInfo.Read parses them.
    public class AutoBackupForm : LocalForm
    {
        private readonly CheckBox autoCheckBox = new CheckBox { Text = "پشتیبان گیری خودکار هنگام خروج از برنامه", Location = new Point(50, 12), Size = new Size(360, 22) };
        private readonly NumericUpDown daysUpDown = new NumericUpDown { Location = new Point(250, 45), Size = new Size(60, 22), Maximum = 365 };
        private readonly TextBox pathTextBox = new TextBox { Location = new Point(50, 78), Size = new Size(260, 22) };

        public AutoBackupForm()
        {
            Text = "پشتیبان گیری خودکار";
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            autoCheckBox.Checked = Utils.DisplayData.BackupAuto;
            daysUpDown.Value = Utils.DisplayData.BackupDays;
            pathTextBox.Text = Utils.DisplayData.BackupPath;
            Button saveButton = new Button { Name = "saveButton", Text = "ذخیره", Location = new Point(210, 112), Size = new Size(100, 28) };
            saveButton.Click += OnSaveClick;
            Controls.AddRange(new Control[] { autoCheckBox, daysUpDown, pathTextBox, BackupForm.FolderButton(pathTextBox), saveButton,
                new Label { Text = "هر چند روز :", Location = new Point(315, 48), Size = new Size(100, 20) },
                new Label { Text = "پوشه پشتیبان :", Location = new Point(315, 81), Size = new Size(95, 20) } });
            AcceptButton = saveButton;
            ControlTools.SetFormFont(this);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            string folder = pathTextBox.Text.Trim();
            if (autoCheckBox.Checked && folder == "")
            {
                MessageBoxFa.Show("پوشه پشتیبان را انتخاب کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand Cmd = new OleDbCommand("UPDATE tblDisplay SET Item5=? WHERE ID=5", DatabaseHelper.MainConnection);
            Cmd.Parameters.AddWithValue("@Item5", autoCheckBox.Checked + "#" + (int)daysUpDown.Value + "#" + folder);
            Cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            Utils.DisplayData.BackupAuto = autoCheckBox.Checked;
            Utils.DisplayData.BackupDays = (int)daysUpDown.Value;
            Utils.DisplayData.BackupPath = folder;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
