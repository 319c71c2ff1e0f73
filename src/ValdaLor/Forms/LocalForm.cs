using System.Windows.Forms;

namespace ValdaLor.Forms
{
    // Base of the program's screens: a right-to-left (Persian) form.
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
        }
    }
}
