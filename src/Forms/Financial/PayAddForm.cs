using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class PayAddForm : Form
{
    public PayAddForm(int id, string tag)
    {
        Text = "سند پرداخت";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
