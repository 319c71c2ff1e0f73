using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Storehouse;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class TransitListForm : Form
{
    public TransitListForm()
    {
        Text = "انتقال بین انبارها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
