using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Tools;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class ReminderListForm : Form
{
    public ReminderListForm()
    {
        Text = "فهرست یادآورها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
