using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class IncomeAddForm : Form
{
    public IncomeAddForm(int id, string tag)
    {
        Text = "سند درآمد";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
