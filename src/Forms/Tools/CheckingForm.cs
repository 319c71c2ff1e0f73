using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Tools;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class CheckingForm : Form
{
    public CheckingForm()
    {
        Text = "بررسی اطلاعات";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
