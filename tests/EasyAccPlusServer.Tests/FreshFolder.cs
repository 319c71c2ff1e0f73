using System;
using System.IO;
using Database.Maintenance;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // A new, empty program folder for each test: the settings loaded, the program's folder and the database's
    // |DataDirectory| pointed at it; after the test the database connection is closed and the folder removed.
    public abstract class FreshFolder : IDisposable
    {
        protected readonly string _folder = Path.Combine(Path.GetTempPath(), "eap-" + Guid.NewGuid().ToString("N"));
        protected readonly string LicenceKey;

        protected FreshFolder()
        {
            Directory.CreateDirectory(_folder);
            LicenceKey = AppState.ProgramSettings.LoadSettings();
            AppState.ProgramSettings.AppDirectory = _folder;
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
        }

        // The start's database steps, as Program.Main takes them: this folder's new database made, checked and upgraded,
        // and the settings read from it.
        protected static void StartDatabase()
        {
            Assert.True(DatabaseHelper.InitializeConnection());
            Assert.True(DatabaseHelper.ValidateDatabaseAccess());
            Assert.True(DatabaseHelper.CheckAppVersion());
            App.Lookup.AccessDatabaseTasks.RunStartupMigrations();
            ValdaLor.Code.Utils.InitValues();
        }

        public virtual void Dispose()
        {
            DatabaseHelper.MainConnection.Close();
            Directory.Delete(_folder, true);
        }
    }
}
