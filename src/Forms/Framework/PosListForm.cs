using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Framework;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class PosListForm : Form
{
    public PosListForm()
    {
        Text = "فهرست کارتخوان‌ها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
