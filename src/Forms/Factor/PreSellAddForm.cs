using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class PreSellAddForm : Form
{
    public PreSellAddForm(int id, string table)
    {
        Text = "پیش فاکتور";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
