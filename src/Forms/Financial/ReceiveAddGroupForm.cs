using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Financial;

// An empty window for now: FinancialListForm opens it; a later issue makes it work.
public class ReceiveAddGroupForm : Form
{
    public ReceiveAddGroupForm()
    {
        Text = "دریافت گروهی";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
