using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class ReturnAddForm : Form
{
    public ReturnAddForm(int id, string table)
    {
        Text = "فاکتور برگشت از فروش";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
