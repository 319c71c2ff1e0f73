using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class BackAddForm : Form
{
    public BackAddForm(int id, string table)
    {
        Text = "فاکتور برگشت از خرید";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
