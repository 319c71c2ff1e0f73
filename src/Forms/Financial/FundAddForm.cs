using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class FundAddForm : Form
{
    public FundAddForm(int id, string tag)
    {
        Text = "سند سرمایه";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
