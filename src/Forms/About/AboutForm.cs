/*
 * A fixed info dialog built once from program settings, the assembly version and the
 * LicenseManager stored in AppContext.LicenseInfo. That licence must be set before the form is
 * created, since the constructor reads it.
 */
using System;
using System.Reflection;
using App.Licensing;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// The program, its version, and the customer number and licence state that LicenseManager holds.
public class AboutForm : InfoForm
{
    public AboutForm() : base("درباره برنامه", AppState.ProgramSettings.ProgramTitle, AppState.ProgramSettings.ProgramDescription,
        "نسخه: " + Assembly.GetExecutingAssembly().GetName().Version,
        "شماره مشتری: " + AppContext.LicenseInfo.LicenseState.ProductRegCode,
        "وضعیت مجوز: " + LicenceState(AppContext.LicenseInfo.LicenseState))
    {
    }

    private static string LicenceState(LicenseManager licence)
    {
        // TimeSpan.Days drops the fraction, so 2.9 days left shows 2, and any expiry less than a
        // day away counts as 0. A registered licence is reported as registered whatever its date.
        int daysLeft = (licence.ExpiryDate - DateTime.Now).Days;
        return licence.IsRegistered ? "ثبت شده" : daysLeft > 0 ? "آزمایشی، " + daysLeft + " روز مانده" : "ثبت نشده";
    }
}
