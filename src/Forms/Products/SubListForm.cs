using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class SubListForm : Form
{
    public SubListForm()
    {
        Text = "زیرگروه‌های کالا";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
