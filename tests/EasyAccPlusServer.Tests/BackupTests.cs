/*
 * Drives the backup menu's forms by reflection: it calls their non-public click handlers and
 * methods directly, then checks the database through SQL and looks for the folders each operation
 * leaves. Those folder names end in a suffix per operation: " R" for a restore, " A" for an
 * automatic backup, " BS" for a reset and " BY" for a new year. A timer in Answering clicks the
 * accept button of each modal message the forms show, so a test never blocks on one. Each test
 * starts with StartDatabase and with the current user's ID set to 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Lookup;
using Database.Maintenance;
using EasyAccPlusServer.Backup;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The backup menu's windows on a new database: backup and restore, reset and the new financial year.
    public class BackupTests : FreshFolder
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own database. ID 1 is
        /// the user that the access rules grant every right, as AccessRulesTests checks.
        /// </summary>
        public BackupTests()
        {
            StartDatabase();
            User.CurrentUser.ID = 1;
        }

        /// <summary>
        /// Searches public and non-public instance methods by name. Handlers are called with a null
        /// sender and EventArgs.Empty. An exception thrown inside the method comes back wrapped in
        /// a TargetInvocationException.
        /// </summary>
        private static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        private static TextBox Box(Form form, string name) => Field<TextBox>(form, name);

        // Runs the action, accepting each message it shows; returns the messages' texts.
        private static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            // This is a WinForms timer, so it ticks through the thread's message loop. A modal
            // dialog runs that loop while action() is blocked on it, which lets the tick reach the
            // open box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The open forms are copied to a list first, because clicking a form closes it and
                // changes Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.AcceptButton != null && open.Modal)
                    {
                        // The text gathered is each top-level control's text, followed by the
                        // texts of its direct children.
                        texts.Add(string.Join(" ", open.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).Select(c => c.Text)));
                        open.AcceptButton.PerformClick();
                    }
            };
            timer.Start();
            action();
            timer.Dispose();
            return texts;
        }

        [Fact]
        public void ARestoredBackupTakesBackTheDatabaseOfItsTime()
        {
            string folder = Path.Combine(_folder, "backups");
            var backup = new BackupForm();
            Box(backup, "pathTextBox").Text = folder;
            // The backup must leave exactly one .agdb file below the chosen folder and store that
            // folder in row 19 of tblDisplay.
            Answering(() => Call(backup, "OnBackupClick", null, EventArgs.Empty));
            string file = Assert.Single(Directory.GetFiles(folder, "*.agdb", SearchOption.AllDirectories));
            Assert.Equal(folder, Scalar("SELECT Item19 FROM tblDisplay WHERE ID=19"));

            Run("INSERT INTO Banks (ID, Name) VALUES (7, 'ملت')");
            // A row added after the backup must be gone once that file is restored.
            Assert.True((bool)Call(new RestoreForm(), "Restore", file));

            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Banks WHERE ID=7"));
            Assert.Single(Directory.GetDirectories(Path.Combine(_folder, "Backup"), "* R"));
        }

        [Fact]
        public void NoBackupIsMadeWithoutAFolderAndNoOtherFileIsRestored()
        {
            var backup = new BackupForm();
            Box(backup, "pathTextBox").Text = "";
            Assert.Contains("پوشه پشتیبان را انتخاب کنید.", Answering(() => Call(backup, "OnBackupClick", null, EventArgs.Empty)).Single());

            string junk = Path.Combine(_folder, "junk.agdb");
            File.WriteAllText(junk, "not a database");
            Run("INSERT INTO Banks (ID, Name) VALUES (7, 'ملت')");
            // A file that is not a database and a file that does not exist are both refused with
            // false. The row inserted beforehand stays, and no " R" folder is made.
            List<string> messages = Answering(() => Assert.False((bool)Call(new RestoreForm(), "Restore", junk)));
            Assert.Contains("فایل انتخاب شده پشتیبان اطلاعات برنامه نیست.", messages.Single());
            Answering(() => Assert.False((bool)Call(new RestoreForm(), "Restore", Path.Combine(_folder, "none.agdb"))));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Banks WHERE ID=7"));
            Assert.False(Directory.Exists(Path.Combine(_folder, "Backup")) && Directory.GetDirectories(Path.Combine(_folder, "Backup"), "* R").Any());
        }
    
        [Fact]
        public void TheAutomaticBackupsSettingsAreReadAtTheNextStartAndFollowedOnLeaving()
        {
            string folder = Path.Combine(_folder, "auto");
            var form = new AutoBackupForm();
            Field<CheckBox>(form, "autoCheckBox").Checked = true;
            // With the day count set to 0, the test expects RunAutoBackup to return true at once
            // and to leave a single " A" folder.
            Field<NumericUpDown>(form, "daysUpDown").Value = 0;
            Box(form, "pathTextBox").Text = folder;
            Call(form, "OnSaveClick", null, EventArgs.Empty);

            // Reloads the saved settings into Utils.DisplayData, as the next start would.
            Utils.ReadDisplayInfo();
            Assert.True(Utils.DisplayData.BackupAuto);
            Assert.Equal(folder, Utils.DisplayData.BackupPath);
            Assert.True(DatabaseHelper.RunAutoBackup());
            Assert.Single(Directory.GetDirectories(folder, "* A"));
            // Read again, because the backup run stores today's date as the last backup.
            Utils.ReadDisplayInfo();
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup.Date);
        }
    
        [Fact]
        public void ALastBackupOverAWeekOldBringsTheStartsReminderWithItsDate()
        {
            DateTime old = DateTime.Today.AddDays(-8);
            // A log row of type 1 dated eight days back makes CheckLicenseStatus return 1. It also
            // puts that date, in long Persian form, into the first control of CheckBackupForm.
            Run("INSERT INTO log (log_id, log_name, log_type, date_time) VALUES (1, 'پشتیبان گیری دستی', 1, '" + old.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            Utils.OpenConnection();
            Assert.Equal(1, DatabaseHelper.CheckLicenseStatus());
            DatabaseHelper.MainConnection.Close();
            Assert.Contains(PersianDateUtilities.PersianDateHelper.FormatLongPersianDate(old), new CheckBackupForm().Controls[0].Text);
        }

        // A person with a sale of 5000 and a receipt of 2000 (owing 3000), a product with 12 in stock.
        private static void AYearOfDocuments()
        {
            Run("INSERT INTO Persons (ID, Name) VALUES (1, 'علی')");
            Run("INSERT INTO Products (ProductId, ProductName) VALUES (1, 'قند')");
            Run("INSERT INTO Stock (ProCode, Qty1) VALUES (1, 12)");
            Run("INSERT INTO Sell (SellID, SellNumber, SellDate, PersonID, PersonName, SellTotal) VALUES (1, '1', '2026-01-05 00:00:00', 1, 'علی', 5000)");
            Run("INSERT INTO Receive (ReceiveID, ReceiveDate, ReceiveTotal, PersonID, PersonName) VALUES (1, '2026-01-06 00:00:00', 2000, 1, 'علی')");
        }

        /// <summary>
        /// Run is looked up on MaintenanceForm itself, so both DatabaseResetForm and NewYearForm go
        /// through the same method.
        /// </summary>
        private static string RunTool(MaintenanceForm form) =>
            (string)typeof(MaintenanceForm).GetMethod("Run", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

        [Fact]
        public void AResetEmptiesTheDocumentsAndStockAndKeepsPersonsAndProducts()
        {
            AYearOfDocuments();
            RunTool(new DatabaseResetForm());

            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Sell"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Receive"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Haml"));
            // The quantity reads back as a double, hence 0.0.
            Assert.Equal(0.0, Scalar("SELECT Quantity FROM P_Products WHERE ProCode=1"));
            Assert.Equal("علی", Scalar("SELECT Name FROM Persons WHERE ID=1"));
            Assert.Equal("قند", Scalar("SELECT ProName FROM P_Products WHERE ProCode=1"));
            Assert.Single(Directory.GetDirectories(Path.Combine(_folder, "Backup"), "* BS"));
        }

        [Fact]
        public void ANewYearCarriesBalancesAndStockOverTheEmptiedYear()
        {
            AYearOfDocuments();
            RunTool(new NewYearForm());

            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Sell"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Receive"));
            Assert.Equal(12.0, Scalar("SELECT Quantity FROM P_Products WHERE ProCode=1"));
            // The balance carried over is 5000 sold less 2000 received, so 3000 goes to Debtor and
            // nothing to Creditor. Stock of 12 carries over into P_Products.
            Assert.Equal(3000.0, Scalar("SELECT DebtorTotal FROM Debtor WHERE PersonID=1"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Creditor"));
            Assert.Single(Directory.GetDirectories(Path.Combine(_folder, "Backup"), "* BY"));
        }
    }
}
