/*
 * The form reads the newest date in the log table once, when it is built. The backup button hides
 * this form, shows BackupForm modally and then closes this form; the later button only cancels.
 */
using System.Drawing;
using System.Windows.Forms;
using PersianDateUtilities;
using ValdaLor.Code;
using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // The start's reminder (DatabaseHelper.CheckLicenseStatus: the log's last entry is over a week old): the date of
    // the last one, a backup now (BackupForm) or later.
    public class CheckBackupForm : BackupDialogForm
    {
        public CheckBackupForm() : base("یادآوری پشتیبان گیری", 110)
        {
            StartPosition = FormStartPosition.CenterScreen;
            Utils.OpenConnection();
            // MAX over an empty table gives no date, and the text is then shown without one.
            object last = DatabaseHelper.ExecuteScalar2("SELECT MAX(date_time) FROM log");
            DatabaseHelper.MainConnection.Close();
            Controls.Add(new Label { Location = new Point(10, 12), Size = new Size(400, 50), Text = "بیش از یک هفته از آخرین پشتیبان گیری اطلاعات گذشته است"
                + (last is System.DateTime date ? " (" + PersianDateHelper.FormatLongPersianDate(date) + ")" : "") + ". اکنون پشتیبان می گیرید؟" });
            AcceptButton = AddButton("backupButton", "پشتیبان گیری", 210, 70, (s, e) =>
            {
                // Hiding first keeps this reminder off screen while BackupForm is open; it closes
                // whether or not the backup was made.
                Hide();
                new BackupForm().ShowDialog();
                Close();
            });
            // No handler is needed: the Cancel DialogResult closes the form.
            CancelButton = AddButton("laterButton", "بعدا", 100, 70, null);
            ((Button)CancelButton).DialogResult = DialogResult.Cancel;
        }
    }
}
