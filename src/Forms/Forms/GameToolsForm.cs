using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class GameToolsForm : Form
{
    public GameToolsForm()
    {
        Text = "سرگرمی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
