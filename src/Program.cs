using System;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyAccPlusServer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // the settings first: DatabaseHelper builds its connection string from them when it is first touched
            // (so Main itself names none of its fields: Mono sets a class's fields up when it compiles a method that reads them)
            string licenseKey = AppState.ProgramSettings.LoadSettings();
            if (Start(licenseKey))
                Application.Run(new MainForm());
        }

        static bool Start(string licenseKey)
        {
            Utils.InitSoftwareFonts();
            if (!DatabaseHelper.InitializeConnection() || !DatabaseHelper.ValidateDatabaseAccess() || !DatabaseHelper.CheckAppVersion())
                return false;
            App.Lookup.AccessDatabaseTasks.RunStartupMigrations();
            Utils.InitValues();

            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(licenseKey);
            if (!AppContext.LicenseInfo.LicenseState.CheckLicenseStatus(DatabaseHelper.MainConnection))
                return false;

            User.CurrentUser = User.GetDefaultFirst();
            return true;
        }
    }
}
