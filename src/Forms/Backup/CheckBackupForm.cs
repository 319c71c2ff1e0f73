using System;
using System.Drawing;
using System.Windows.Forms;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // The start's reminder (DatabaseHelper.CheckLicenseStatus: the log's last entry is over a week old): the date of
    // the last one, a backup now (BackupForm) or later.
    public class CheckBackupForm : LocalForm
    {
        public CheckBackupForm()
        {
            Text = "یادآوری پشتیبان گیری";
            ClientSize = new Size(420, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Utils.OpenConnection();
            object last = DatabaseHelper.ExecuteScalar2("SELECT MAX(date_time) FROM log");
            DatabaseHelper.MainConnection.Close();
            Label message = new Label { Location = new Point(10, 12), Size = new Size(400, 50), Text = "بیش از یک هفته از آخرین پشتیبان گیری اطلاعات گذشته است"
                + (last is DateTime date ? " (" + PersianDateHelper.FormatLongPersianDate(date) + ")" : "") + ". اکنون پشتیبان می گیرید؟" };
            Button backupButton = new Button { Name = "backupButton", Text = "پشتیبان گیری", Location = new Point(210, 70), Size = new Size(100, 28) };
            backupButton.Click += (s, e) =>
            {
                Hide();
                new BackupForm().ShowDialog();
                Close();
            };
            Button laterButton = new Button { Text = "بعدا", Location = new Point(100, 70), Size = new Size(100, 28), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { message, backupButton, laterButton });
            AcceptButton = backupButton;
            CancelButton = laterButton;
            ControlTools.SetFormFont(this);
        }
    }
}
