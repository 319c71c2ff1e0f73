using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Evidence;

// An empty window for now: BuyCheckListForm opens it; a later issue makes it work.
public class BuyCheckAddForm : Form
{
    public BuyCheckAddForm(int id, string mode)
    {
        Text = "چک پرداختی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
