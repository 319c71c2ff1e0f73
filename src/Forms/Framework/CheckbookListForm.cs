using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Framework;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class CheckbookListForm : Form
{
    public CheckbookListForm()
    {
        Text = "فهرست دسته‌چک‌ها";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
