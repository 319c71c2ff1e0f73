/*
 * Tests the program's database start. A start in the test's folder must create the .agdb file,
 * stamp it with the version of DatabaseHelper's assembly and load the default display settings. A
 * second start is compared with the first through a snapshot of row counts and one display item.
 * The other tests cover the automatic backup dates, the backup check, invoice numbering with the
 * patterns settings tab, and the next-ID and existence lookups. Direct queries run between
 * Utils.OpenConnection and a Close of DatabaseHelper.MainConnection.
 */
using System;
using System.IO;
using System.Reflection;
using App.Lookup;
using Database.Maintenance;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // The start path on the database: a new database made in an empty folder, opened again, read back.
    public class DatabaseTests : FreshFolder
    {
        /// <summary>
        /// Each test may call this more than once; running it again on an existing database is how
        /// the tests check that a start leaves that database as it was.
        /// </summary>
        private static void Start()
        {
            StartDatabase();
        }

        /// <summary>
        /// Builds a fingerprint of the database: "table=count " for each listed table in a fixed
        /// order, then the Item10 value of display row 9. For example, two TblUser rows give
        /// "TblUser=2 ". Two snapshots match only if every count and that item match.
        /// </summary>
        private static string Snapshot()
        {
            Utils.OpenConnection();
            string counts = "";
            foreach (string table in new[] { "TblOptions", "TblOptionsDisplay", "tblDisplay", "TblUser", "TblTrace", "log", "tbl_Users" })
                counts += table + "=" + DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM " + table) + " ";
            // The item is appended with no separator after the last count, so a change to that one
            // display value alone also changes the snapshot.
            counts += DatabaseHelper.ExecuteScalar2("SELECT Item10 FROM tblDisplay WHERE ID=9");
            DatabaseHelper.MainConnection.Close();
            return counts;
        }

        [Fact]
        public void TheStartPathMakesANewDatabaseAndASecondStartChangesNothing()
        {
            Start();

            // The file name is the configured DatabaseName plus .agdb, placed in the test's own
            // folder.
            Assert.True(File.Exists(Path.Combine(_folder, AppState.ProgramSettings.DatabaseName + ".agdb")));
            Assert.Equal(Assembly.GetAssembly(typeof(DatabaseHelper)).GetName().Version.ToString(), DatabaseHelper.GetDatabaseVersion());
            // Defaults of a new database: rial currency, 20 search results, automatic backup off,
            // a last backup date of 2017-01-01 and AutoSizeList 2.
            Assert.Equal("ریال", Utils.DisplayData.Currency);
            Assert.Equal(20, Utils.DisplayData.SearchCount);
            Assert.False(Utils.DisplayData.BackupAuto);
            Assert.Equal(new DateTime(2017, 1, 1), Utils.DisplayData.LastBackup);
            Assert.Equal(2, Utils.DisplayData.AutoSizeList);

            // The second start must leave every counted table and the display item as the first
            // start left them, so any seeding it repeats must skip rows that already exist.
            string before = Snapshot();
            Start();
            Assert.Equal(before, Snapshot());

            // a database without the options row gets it back at the start, and starts again with it
            Run("DELETE FROM TblOptions WHERE ID=4");
            // The first start restores the deleted option row; the second must not add it again,
            // which the count of exactly one checks.
            Start();
            Start();
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TblOptions WHERE ID=4")));

            // and one without the display option -4 too
            Run("DELETE FROM TblOptionsDisplay WHERE ID=-4");
            // One start is enough to restore display option -4.
            Start();
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-4")));
        }

        [Fact]
        public void AutoBackupDateIsKeptApartFromTheWebBackupDate()
        {
            // Automatic backup is switched on in memory, aimed at the test folder. After
            // ReadDisplayInfo reloads from the database, LastBackup must be today while
            // LastBackupWeb keeps its default, so the two dates are stored apart.
            Start();
            Utils.DisplayData.BackupAuto = true;
            Utils.DisplayData.BackupPath = _folder;

            Assert.True(DatabaseHelper.RunAutoBackup());
            Utils.ReadDisplayInfo();

            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup);
            Assert.Equal(new DateTime(2017, 1, 1), Utils.DisplayData.LastBackupWeb);
            // The backup is written as one new subfolder, the only folder in the test's folder.
            Assert.Single(Directory.GetDirectories(_folder));
        }

        [Fact]
        public void TheBackupCheckAsksForABackupUntilOneIsLogged()
        {
            Start();
            Utils.OpenConnection();
            // CheckLicenseStatus is read with the connection open. It gives -1 on a new database
            // with no backup logged and 0 right after a Manual CreateBackup, which runs with the
            // connection closed.
            int never = DatabaseHelper.CheckLicenseStatus();
            DatabaseHelper.MainConnection.Close();
            DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Manual);
            Utils.OpenConnection();
            int fresh = DatabaseHelper.CheckLicenseStatus();
            DatabaseHelper.MainConnection.Close();

            Assert.Equal(-1, never);
            Assert.Equal(0, fresh);
        }

        [Fact]
        public void ANewNumberStartsAtThePatternsFirstNumberAndSkipsNumbersInUse()
        {
            Start();
            Utils.OpenConnection();
            // The Member pattern's first number for tbl_Users, keyed by Name, is 1001. Once every
            // user's Name is set to 1001, the next number skips it and gives 1002.
            string first = DatabaseHelper.GenerateFactorNumber("tbl_Users", "ID", "LockDateTime", "Name", ValdaLor.Classes.Constants.FactorPatterns.Member);
            DatabaseHelper.ExecuteNonQuery2("UPDATE tbl_Users SET Name='1001'");
            string next = DatabaseHelper.GenerateFactorNumber("tbl_Users", "ID", "LockDateTime", "Name", ValdaLor.Classes.Constants.FactorPatterns.Member);
            DatabaseHelper.MainConnection.Close();

            Assert.Equal("1001", first);
            Assert.Equal("1002", next);

            // the settings tab keeps each kind's numbering under its own kind, however its list is sorted
            var settings = new ValdaLor.SettingsUC.PatternSettings();
            settings.Init();
            var grid = Field<System.Windows.Forms.DataGridView>(settings, "grid");
            grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            grid.Rows[0].Cells[3].Value = 5000;
            // Save is non-public, so it is reached by reflection.
            settings.GetType().GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, null);
            int id = Array.Find(AppState.ProgramSettings.BarcodePatterns, p => p.Name == (string)grid.Rows[0].Cells[0].Value).ID;
            Assert.Equal(5000, Convert.ToInt32(Scalar("SELECT Start FROM Patterns WHERE ID=" + id)));
        }

        [Fact]
        public void RecordExistsAndGetNextSequenceAsTheScreensCallThem()
        {
            Start();
            Utils.OpenConnection();
            // On a new database the next ID of tbl_Users is 2.
            Assert.Equal(2, DatabaseHelper.GetNextSequence("tbl_Users", "ID"));
            DatabaseHelper.MainConnection.Close();

            // as Users.IsExist: another user of that name, the user itself excluded
            Assert.True(DatabaseHelper.RecordExists("tbl_Users", "Name", "admin", "ID", 0));
            Assert.False(DatabaseHelper.RecordExists("tbl_Users", "Name", "admin", "ID", 1));
            Assert.False(DatabaseHelper.RecordExists("tbl_Users", "Name", "other", "ID", 0));
        }
    }
}
