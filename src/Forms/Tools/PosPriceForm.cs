using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Tools;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class PosPriceForm : Form
{
    public PosPriceForm()
    {
        Text = "استعلام قیمت";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(450, 300);
    }
}
