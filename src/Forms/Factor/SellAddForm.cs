using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class SellAddForm : Form
{
    public SellAddForm(int id, string table)
    {
        Text = "فاکتور فروش";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
