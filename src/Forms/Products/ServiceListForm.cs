using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Products;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class ServiceListForm : Form
{
    public ServiceListForm()
    {
        Text = "فهرست خدمات";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
