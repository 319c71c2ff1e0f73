using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// The maker of the program, as the string table names it.
public class ValdaLorForm : InfoForm
{
    public ValdaLorForm() : base("درباره سازنده", AppState.ProgramSettings.MakerName, "سازنده " + AppState.ProgramSettings.ProgramDescription)
    {
    }
}
