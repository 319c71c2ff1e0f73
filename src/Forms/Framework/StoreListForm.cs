using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Framework;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class StoreListForm : Form
{
    public StoreListForm()
    {
        Text = "فهرست انبارها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
