using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class MainToolsForm : Form
{
    public MainToolsForm()
    {
        Text = "ابزارها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
