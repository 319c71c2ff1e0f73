using System;
using ValdaLor.Code;

// The update check of Utils: is a newer version of the program published? The published version is read from
// UpdateAddress (a setting; it points at this machine); when nothing answers there, there is none.
internal static class Versioning
{
    internal static class UpdateVersionChecker
    {
        public static string UpdateAddress = "http://localhost/EasyAccPlusServer/version.txt";

        public static bool IsNewerVersion(Version current)
        {
            try
            {
                return new Version(Utils.GetUrlData(UpdateAddress).Trim()) > current;
            }
            catch
            {
                return false;
            }
        }
    }
}
