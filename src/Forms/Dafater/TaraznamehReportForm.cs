using System.Drawing;
using System.Windows.Forms;

namespace EasyAccPlusServer.Dafater;

// An empty window for now: MainForm opens it; a later issue makes it work.
public class TaraznamehReportForm : Form
{
    public TaraznamehReportForm()
    {
        Text = "ترازنامه";
        RightToLeft = RightToLeft.Yes;
        RightToLeftLayout = true;
        Size = new Size(800, 500);
    }
}
