using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Storehouse;

// An empty window for now: FactorListForm opens it; a later issue makes it work.
public class EnterAddForm : Form
{
    public EnterAddForm(int id, int factorId, string table)
    {
        Text = "ورود کالا";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
