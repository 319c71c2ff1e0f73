using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class SellAddQuickForm : Form
{
    public SellAddQuickForm()
    {
        Text = "فروش فوری";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
