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

            // settings first: DatabaseHelper builds its connection string from them
            string licenseKey = AppState.ProgramSettings.LoadSettings();
            Utils.InitSoftwareFonts();
            if (!DatabaseHelper.InitializeConnection() || !DatabaseHelper.ValidateDatabaseAccess() || !DatabaseHelper.CheckAppVersion())
                return;
            App.Lookup.AccessDatabaseTasks.RunStartupMigrations();
            Utils.InitValues();

            AppContext.LicenseInfo.LicenseState = new App.Licensing.LicenseManager(licenseKey);
            if (!AppContext.LicenseInfo.LicenseState.CheckLicenseStatus(DatabaseHelper.MainConnection))
                return;

            User.CurrentUser = User.GetDefaultFirst();
            Application.Run(new MainForm());
        }
    }
}
