using System;
using System.Reflection;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// The program's version and whether the vendor publishes a newer one (Versioning's update check; auto: the check
// that opened this window already found one).
public class UpdateForm : InfoForm
{
    private static readonly Version version = Assembly.GetExecutingAssembly().GetName().Version;

    public UpdateForm(bool auto) : base("به‌روزرسانی برنامه", "نسخه برنامه: " + version,
        auto || Versioning.UpdateVersionChecker.IsNewerVersion(version) ? "نسخه جدیدتری از برنامه منتشر شده است." : "برنامه به روز است: نسخه جدیدتری منتشر نشده است.")
    {
    }
}
