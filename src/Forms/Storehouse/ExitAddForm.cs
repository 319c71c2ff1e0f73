using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Storehouse;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class ExitAddForm : Form
{
    public ExitAddForm(int id, int factorId, string table)
    {
        Text = "خروج کالا";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
