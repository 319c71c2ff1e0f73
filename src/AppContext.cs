// The program's own AppContext (global namespace, so it wins over System.AppContext in files that use
// System): the licence of this run, the LicenseManager that the start checked.
internal static class AppContext
{
    internal static class LicenseInfo
    {
        public static App.Licensing.LicenseManager LicenseState;
    }
}
