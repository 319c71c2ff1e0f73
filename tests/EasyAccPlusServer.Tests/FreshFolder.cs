using System;
using System.IO;
using Database.Maintenance;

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

        public virtual void Dispose()
        {
            DatabaseHelper.MainConnection.Close();
            Directory.Delete(_folder, true);
        }
    }
}
