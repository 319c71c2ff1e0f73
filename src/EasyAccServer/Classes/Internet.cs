/*
 * Validates an IPv4 address with an optional port, and reports the running build's version to a
 * version web service. NeedSendVersion decides from stored settings whether a send is due.
 * SendVersion sends on a new thread, falls back to a second service, and records success in the
 * settings table.
 */
using System;
using Database.Maintenance;

namespace ValdaLor.Classes
{
    public class Internet
    {
        public static bool IsValidIP(string ipAddress)
        {
            // A null or empty address is accepted as valid.
            if (string.IsNullOrEmpty(ipAddress)) return true;
            string[] parts = ipAddress.Split(':');
            if (parts.Length > 2) return false;
            
            string ipPart = parts[0];
            string portPart = "0";
            if (parts.Length == 2) portPart = parts[1];

            if (ipPart.Split('.').Length != 4) return false;
            if (!System.Text.RegularExpressions.Regex.IsMatch(ipPart, @"^([1-9]|[1-9]\d|1\d\d|2[0-4]\d|25[0-5])(\.(\d|[1-9]\d|1\d\d|2[0-4]\d|25[0-5])){3}$")) return false;
            ushort port;
            // A missing port is checked as "0"; a given port must parse as 0-65535, so ":8080"
            // passes and ":70000" fails.
            if (!ushort.TryParse(portPart, out port)) return false;
            return true;
        }

        public static bool NeedSendVersion()
        {
            try
            {
                Version prodVersion = new Version(ValdaLor.Code.Utils.DisplayData.SendVersionName);
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.CompareTo(prodVersion) > 0)
                {
                    ValdaLor.Code.Utils.DisplayData.SendVersionStatus = false;
                    DatabaseHelper.ExecuteNonQuery2("UPDATE settings SET setting_value='FALSE' WHERE setting_name='SendVersion'");
                    return true;
                }
                else if (((string)DatabaseHelper.ExecuteScalar2("SELECT setting_value FROM settings WHERE setting_name='DemoMode'")).ToLower().Trim() == "true")
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        public static void SendVersion()
        {
            bool versionSent = false;
            // Parsed on the caller's thread, so a non-numeric setting throws here before the
            // worker starts.
            int version = int.Parse(AppState.ProgramSettings.LookupTextSix);
            string versionName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(delegate
            {
                try
                {
                    // Only an exception from the first service leads to the second; a false result
                    // is not retried.
                    versionSent = new EasyWS.ir.valdalor.product_version.VersionWebService().AddVersion("test", AppContext.LicenseInfo.LicenseState.ProductRegCode, version, versionName);
                }
                catch 
                {
                    try
                    {
                        versionSent = new EasyWS.ir.valdalors_version.VersionWebService().AddVersion("test", AppContext.LicenseInfo.LicenseState.ProductRegCode, version, versionName);
                    }
                    catch { }
                }
                finally
                {
                    // The result is stored only when the main connection is closed, so a send that
                    // finishes while the connection is open leaves the setting unchanged.
                    if (versionSent && DatabaseHelper.MainConnection.State == System.Data.ConnectionState.Closed)
                    {
                        ValdaLor.Code.Utils.OpenConnection();
                        DatabaseHelper.ExecuteNonQuery2("UPDATE settings SET setting_value='FALSE" + versionName + "' WHERE setting_name='SendVersion'");
                        DatabaseHelper.MainConnection.Close();
                    }
                }

            }));
            worker.Start();
        }
    }
}
