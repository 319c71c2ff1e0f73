using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Framework;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class UserPassForm : Form
{
    public UserPassForm(int userId)
    {
        Text = "تغییر رمز عبور";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
