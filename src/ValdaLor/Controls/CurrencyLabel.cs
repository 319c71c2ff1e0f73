using System.Windows.Forms;

namespace ValdaLor.Controls
{
    // The currency name shown after amounts; DisplayInfo sets it from the display settings.
    public class CurrencyLabel : Label
    {
        public static string Currency = "";
    }
}
