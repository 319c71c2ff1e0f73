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
        /// <summary>
        /// A folder named by a new GUID per test instance, so no two tests share a database file.
        /// </summary>
        protected readonly string _folder = Path.Combine(Path.GetTempPath(), "eap-" + Guid.NewGuid().ToString("N"));
        protected readonly string LicenceKey;

        protected FreshFolder()
        {
            Directory.CreateDirectory(_folder);
            // The value LoadSettings returns is kept as the licence key for the tests that build a
            // LicenseManager.
            LicenceKey = AppState.ProgramSettings.LoadSettings();
            AppState.ProgramSettings.AppDirectory = _folder;
            // |DataDirectory| in a connection string resolves from this AppDomain value, so the
            // database file is made in this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
        }

        // The start's database steps, as Program.Main takes them: this folder's new database made, checked and upgraded,
        // and the settings read from it.
        protected static void StartDatabase()
        {
            // Each step is asserted, so a failing start stops the test at that step.
            Assert.True(DatabaseHelper.InitializeConnection());
            Assert.True(DatabaseHelper.ValidateDatabaseAccess());
            Assert.True(DatabaseHelper.CheckAppVersion());
            App.Lookup.AccessDatabaseTasks.RunStartupMigrations();
            ValdaLor.Code.Utils.InitValues();
        }

        // One statement on the database, and one value read from it, each on its own open and close of the connection.
        protected static void Run(string sql)
        {
            ValdaLor.Code.Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2(sql);
            DatabaseHelper.MainConnection.Close();
        }

        protected static object Scalar(string sql)
        {
            ValdaLor.Code.Utils.OpenConnection();
            object value = DatabaseHelper.ExecuteScalar2(sql);
            DatabaseHelper.MainConnection.Close();
            return value;
        }

        // A window's field, declared on its own class or on one it derives from.
        protected static T Field<T>(object form, string name)
        {
            // The loop has no end test. A name declared on no class in the chain runs type up to
            // null, and the next GetField throws.
            for (Type type = form.GetType(); ; type = type.BaseType)
            {
                // DeclaredOnly with NonPublic, because GetField on a derived type does not return
                // a base class's private fields.
                System.Reflection.FieldInfo field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(form);
            }
        }

        public virtual void Dispose()
        {
            // The database file stays locked while the connection is open, so it is closed before
            // the folder is deleted.
            DatabaseHelper.MainConnection.Close();
            Directory.Delete(_folder, true);
        }
    }
}
