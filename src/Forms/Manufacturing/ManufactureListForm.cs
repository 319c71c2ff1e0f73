using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Manufacturing;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class ManufactureListForm : Form
{
    public ManufactureListForm()
    {
        Text = "فهرست تولید";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
