using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class GroupListForm : Form
{
    public GroupListForm()
    {
        Text = "گروه‌های کالا";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
