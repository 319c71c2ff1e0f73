using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class CostAddForm : Form
{
    public CostAddForm(int id, string tag)
    {
        Text = "سند هزینه";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
