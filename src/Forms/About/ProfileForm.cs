using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.About;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class ProfileForm : Form
{
    public ProfileForm()
    {
        Text = "مشخصات کاربر";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
