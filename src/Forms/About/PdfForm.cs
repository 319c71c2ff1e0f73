using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.About;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class PdfForm : Form
{
    public PdfForm(string fileName, string title)
    {
        Text = title;
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
