using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Evidence;

// An empty window for now: SellCheckListForm opens it; a later issue makes it work.
public class SellCheckAddForm : Form
{
    public SellCheckAddForm(int id, string mode)
    {
        Text = "چک دریافتی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
